using UnityEngine;

namespace MyExtensionMethod
{
    public static class ExtensionMethod
    {
        /// <summary>
        /// The object at path under t as T: the GameObject, the Transform or a component of it; null
        /// when nothing is there.
        /// </summary>
        public static T Find<T>(this Transform t, string path) where T : Object
        {
            Transform found = t.Find(path);
            if (found == null)
            {
                return null;
            }
            if (typeof(T) == typeof(GameObject))
            {
                return found.gameObject as T;
            }
            return typeof(T) == typeof(Transform) ? found as T : found.GetComponent<T>();
        }
    }
}
