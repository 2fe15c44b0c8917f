/*
 * Models a circle as a shape. At construction it samples the boundary into twenty evenly spaced
 * points and gives it a settable color string, both exposed through the shape interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.PinkPersistence.Demo.App.Model;


namespace Talrovel.PinkPersistence.Demo.App.Model {
    /// <summary>
    /// Circle boundary.
    /// </summary>
    [Serializable]
    public class Circle : IShape {
        public Point Center { get; }
        public double Radius { get; }

        public Circle( Point center, double radius) {
            Center = center;
            Radius = radius;

            // This runs after Center and Radius are assigned, because the sampling reads both of
            // them.
            Points = SampleCircle().ToArray();
            Color = "RED";
        }

        private Point[] SampleCircle() {
            const int POINT_COUNT = 20;

            var points = new List<Point>();
            for (var i = 0; i < POINT_COUNT; ++i) {
                // For i = 5 the angle is π/2, so center (1, 2) with radius 5 gives the point (1,
                // 7).
                var angle = 2.0 * Math.PI * i / POINT_COUNT;
                var point = new Point {
                    X = Center.X + Math.Cos( angle) * Radius,
                    Y = Center.Y + Math.Sin( angle) * Radius,
                };
                points.Add( point);
            }

            return points.ToArray();
        }

        public Point[] Points { get; }
        public string Color { get; set; }
    }
}
