/*
 * Groups the shapes that are serialized and loaded together.
 */
using System;

namespace Talrovel.PinkPersistence.Demo.App.Model {
    /// <summary>
    /// Diagram.
    /// </summary>
    [Serializable]
    public class Diagram {
        public IShape[] Shapes { get; set; }
    }
}
