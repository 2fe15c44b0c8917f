/*
 * Holds the vertices of a Graph route in order from source to target; the params constructor
 * allows a one-vertex route.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.IronPersistence.Migration
{
    public class Path<T> where T : IEquatable<T>
    {
        public IEnumerable<T> Vertices { get; }

        public Path(params T[] vertices) : this(vertices.AsEnumerable())
        {
        }

        public Path(IEnumerable<T> vertices)
        {
            Vertices = vertices;
        }
    }
}
