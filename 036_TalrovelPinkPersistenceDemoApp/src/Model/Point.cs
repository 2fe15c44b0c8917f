/*
 * A mutable 2-D coordinate with public X and Y fields, marked serializable.
 */
using System;


namespace Talrovel.PinkPersistence.Demo.App.Model {
    /// <summary>
    /// 2-Dimensional point.
    /// </summary>
    [Serializable]
    public class Point {
        public double X;
        public double Y;
    }
}
