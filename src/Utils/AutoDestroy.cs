using UnityEngine;

namespace Utils
{
    /// <summary>
    /// Destroys its object lifeTime seconds after it is enabled.
    /// </summary>
    public class AutoDestroy : MonoBehaviour
    {
        public float lifeTime = 1f;

        void OnEnable()
        {
            Destroy(gameObject, lifeTime);
        }
    }
}
