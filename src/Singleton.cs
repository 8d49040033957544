/*
 * Lazily creates one T for each closed type on the first Instance read, while GetInstance returns
 * the stored value without creating one.
 */
namespace Fidelity.Singleton
{
    public class Singleton<T> where T : Singleton<T>, new()
    {
        private static T instance;

        public Singleton()
        {
            // Any T built directly also replaces the stored instance.
            instance = (T)this;
        }

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new T();
                }
                return instance;
            }
        }

        public static T GetInstance()
        {
            return instance;
        }
    }
}
