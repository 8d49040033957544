/*
 * Keeps a static reference to the most recently awakened component of type T, set in Awake and
 * cleared in OnDestroy. Instance and GetInstance both just return it and never create a component.
 */
using UnityEngine;

namespace Fidelity.Singleton
{

    /// <summary>
    /// Used only for case that have only one instance in a scene.
    /// </summary>
    public class SingleInstanceBehavior<T> : MonoBehaviour where T : SingleInstanceBehavior<T>
    {
        private static T instance;

        private static string noInstanceMessage;

        public static T Instance
        {
            get { return instance; }
        }

        static SingleInstanceBehavior()
        {
            noInstanceMessage = string.Format("No instance of {0}", typeof(T));
        }

        public static T GetInstance()
        {
            return instance;
        }

        public virtual void Awake()
        {
            // Each Awake overwrites the reference, so with several components of type T the last
            // one awakened wins.
            instance = (T)this;
        }

        public virtual void OnDestroy()
        {
            instance = null;
        }

    }
}
