using System.Collections.Generic;
using UnityEngine;

namespace player
{
    /// <summary>
    /// A model: its root object (made from the prefab) and the animations played on it. Every
    /// animation has a hit event "10000" at 0.4 s and an "end" event at 1 s of its own time; the
    /// root's ModelObjectBehaviour fires them with the frames.
    /// </summary>
    public class Model
    {
        public const int IDLE = 101;
        public GameObject ModelRootObj { get; private set; }
        private ModelObjectBehaviour _behaviour;

        public Model(string id)
        {
            GameObject prefab = Resources.Load("Models/" + id) as GameObject;
            ModelRootObj = prefab != null ? Object.Instantiate(prefab) : new GameObject();
            ModelRootObj.name = id;
            _behaviour = ModelRootObj.AddComponent<ModelObjectBehaviour>();
            _behaviour.Owner = this;
        }

        public List<ModelAnimationEventData> getAnimEvents(int idAnimation)
        {
            List<ModelAnimationEventData> list = new List<ModelAnimationEventData>();
            list.Add(new ModelAnimationEventData { idAnimation = idAnimation, fTime = 0.4f, strEventName = "10000" });
            list.Add(new ModelAnimationEventData { idAnimation = idAnimation, fTime = 1f, strEventName = "end" });
            return list;
        }

        public void playAnimation(int idAnimation, WrapMode mode, float speed = 1f)
        {
            if (_behaviour != null)
            {
                _behaviour.Play(idAnimation, mode, speed, getAnimEvents(idAnimation));
            }
        }

        /// <summary>Plays the animations one after the other, then idles.</summary>
        public void playAnimationsAndReset(int[] ids)
        {
            Queue<int> queue = new Queue<int>(ids);
            if (queue.Count == 0)
            {
                idle();
                return;
            }
            playAnimation(queue.Dequeue(), WrapMode.Once, 1f);
            _behaviour.Queue = queue;
        }

        public void idle()
        {
            playAnimation(IDLE, WrapMode.Loop, 1f);
        }

        public void stopAnimation()
        {
            if (_behaviour != null)
            {
                _behaviour.Stop();
            }
        }

        public void rotate(int x, float y, int z)
        {
            ModelRootObj.transform.Rotate(new Vector3(x, y, z));
        }

        /// <summary>Nothing is drawn here, so the shader changes nothing.</summary>
        public void setShader(Shader shader)
        {
        }

        public void destroy()
        {
            if (ModelRootObj != null)
            {
                Object.Destroy(ModelRootObj);
            }
            ModelRootObj = null;
            _behaviour = null;
        }
    }
}
