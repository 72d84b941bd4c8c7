using System;
using UnityEngine;

namespace player
{
    /// <summary>Makes hero and monster models (prefabs from Resources, "Models/&lt;id&gt;").</summary>
    public class PlayerManager
    {
        /// <summary>Makes the model of id and hands it to onCreated; type, async, param and parts only matter to a loader of real assets.</summary>
        public void createModel(string id, Action<Model> onCreated, int type = 1, bool async = true, object param = null, string[] parts = null)
        {
            Model model = new Model(id);
            if (onCreated != null)
            {
                onCreated(model);
            }
        }
    }
}
