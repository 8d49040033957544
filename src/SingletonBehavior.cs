/*
 * Provides a per-type component singleton that Instance creates on demand by adding T to a new
 * GameObject named after the type. Awake removes later duplicates so the first registered
 * component stays, and only that component clears the reference when destroyed.
 */
using UnityEngine;

namespace Fidelity.Singleton
{
    /// <summary>
    /// One instance per Scene
    /// </summary>
    public class SingletonBehavior<T> : MonoBehaviour where T : SingletonBehavior<T>
    {
        private static T instance;
        /// <summary>
        /// Set on quit and never reset here, so during shutdown Instance returns null instead of
        /// creating objects.
        /// </summary>
        private static bool quitting;
        public static T Instance
        {
            get {
                //auto new
                if (instance == null && !quitting)
                {
                    // Created on first access, but not while the application is quitting.
                    GameObject g = new GameObject(typeof(T).Name);
                    // AddComponent runs Awake at once on this active GameObject, registering the
                    // component before this assignment repeats it.
                    instance = g.AddComponent<T>();
                }
                return instance;
            }
        }

        public virtual void Awake()
        {
            if (instance != null && instance != this)
            {
                // Removes only this component, leaving its GameObject in place.
                DestroyImmediate(this);
                return;
            }
            instance = (T)this;
        }

        public virtual void OnDestroy()
        {
            if (instance == this)
            {
                instance = null;
            }
        }

        public virtual void OnApplicationQuit()
        {
            quitting = true;
        }

        public static T GetInstance()
        {
            return instance;
        }
    }
}
