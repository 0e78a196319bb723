using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace SegmentEngine.GameEngine
{
    /// <summary>
    /// Anything that lives in a scene. It is also a list of items, so a scene, a bullet list or a
    /// particle pool is itself a SceneItem.
    /// </summary>
    public class SceneItem : List<SceneItem>
    {
        public Vector2 Position { get; set; }

        /// <summary>
        /// Flagged items are pruned from their lists with RemoveAll(IsDeleted).
        /// </summary>
        public bool Delete { get; set; }

        public TimeSpan TimeCreated { get; set; }

        public virtual void Update(GameTime gameTime)
        {
        }

        public static bool IsDeleted(SceneItem item)
        {
            return item.Delete;
        }
    }
}
