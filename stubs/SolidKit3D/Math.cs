// Stand-in for the SolidKit 3D library (SolidKit3D.dll): the point, vector, matrix and list types and the object
// placement that part 212 (Talrovel.Studio.Viewer3D.Model) uses, written from its calls, with real arithmetic.
using System;
using System.Collections.Generic;
using SolidKit3D;

namespace SolidKit
{
    /// <summary>A 4x4 matrix for column vectors (p' = M * p), row-major fields.</summary>
    public struct Matrix4x4f
    {
        public float m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33;

        public static Matrix4x4f IdentityMatrix => new Matrix4x4f { m00 = 1, m11 = 1, m22 = 1, m33 = 1 };

        internal float this[int r, int c]
        {
            get
            {
                switch (r * 4 + c)
                {
                    case 0: return m00; case 1: return m01; case 2: return m02; case 3: return m03;
                    case 4: return m10; case 5: return m11; case 6: return m12; case 7: return m13;
                    case 8: return m20; case 9: return m21; case 10: return m22; case 11: return m23;
                    case 12: return m30; case 13: return m31; case 14: return m32; default: return m33;
                }
            }
            set
            {
                switch (r * 4 + c)
                {
                    case 0: m00 = value; break; case 1: m01 = value; break; case 2: m02 = value; break; case 3: m03 = value; break;
                    case 4: m10 = value; break; case 5: m11 = value; break; case 6: m12 = value; break; case 7: m13 = value; break;
                    case 8: m20 = value; break; case 9: m21 = value; break; case 10: m22 = value; break; case 11: m23 = value; break;
                    case 12: m30 = value; break; case 13: m31 = value; break; case 14: m32 = value; break; default: m33 = value; break;
                }
            }
        }

        internal static Matrix4x4f Multiply(Matrix4x4f a, Matrix4x4f b)
        {
            var r = new Matrix4x4f();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    float s = 0;
                    for (int k = 0; k < 4; k++) s += a[i, k] * b[k, j];
                    r[i, j] = s;
                }
            return r;
        }

        internal Point TransformPoint(Point p) => new Point(
            m00 * p.x + m01 * p.y + m02 * p.z + m03,
            m10 * p.x + m11 * p.y + m12 * p.z + m13,
            m20 * p.x + m21 * p.y + m22 * p.z + m23);
    }

    /// <summary>A list of ints whose Count can be set (new entries are 0).</summary>
    public class IntList
    {
        private readonly List<int> _Items = new List<int>();

        public int Count
        {
            get => _Items.Count;
            set
            {
                if (value < _Items.Count) _Items.RemoveRange(value, _Items.Count - value);
                while (_Items.Count < value) _Items.Add(0);
            }
        }

        public int this[int index]
        {
            get => _Items[index];
            set => _Items[index] = value;
        }

        internal void RemoveAt(int index) => _Items.RemoveAt(index);
    }
}

namespace SolidKit3D
{
    public struct Point
    {
        public float x, y, z;
        public Point(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x}; {y}; {z})";
    }

    public partial struct Vector
    {
        public float x, y, z;
        public Vector(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector XAxis => new Vector(1, 0, 0);
        public static Vector YAxis => new Vector(0, 1, 0);
        public static Vector ZAxis => new Vector(0, 0, 1);
        public override string ToString() => $"({x}; {y}; {z})";
    }

    public class VectorList : List<Vector>
    {
    }

    /// <summary>
    /// The placement of an object: a rotation about its origin followed by a translation. World = R * local + Translation.
    /// </summary>
    public partial class ObjectPosInfo
    {
        public Point Translation;

        // row-major rotation matrix
        private readonly double[] _Rotation = { 1, 0, 0, 0, 1, 0, 0, 0, 1 };

        public ObjectPosInfo() { }

        public ObjectPosInfo(ObjectPosInfo other)
        {
            Translation = other.Translation;
            Array.Copy(other._Rotation, _Rotation, 9);
        }

        /// <summary>
        /// Turns the object about its own origin by the angles (degrees) about its X, Y and Z axes, applied in that
        /// order in the object's frame as it stands, so later turns follow earlier ones. The first vector is the
        /// object's up axis; the stand-in keeps Z as up and does not read it.
        /// </summary>
        public void RotateAroundAxis(Vector upAxis, Vector anglesInDegrees)
        {
            Rotate(0, anglesInDegrees.x);
            Rotate(1, anglesInDegrees.y);
            Rotate(2, anglesInDegrees.z);
        }

        private void Rotate(int axis, float degrees)
        {
            if (degrees == 0) return;
            double a = degrees * Math.PI / 180.0, c = Math.Cos(a), s = Math.Sin(a);
            double[] r;
            switch (axis)
            {
                case 0: r = new[] { 1, 0, 0, 0, c, -s, 0, s, c }; break;
                case 1: r = new[] { c, 0, s, 0, 1, 0, -s, 0, c }; break;
                default: r = new[] { c, -s, 0, s, c, 0, 0, 0, 1 }; break;
            }
            var m = new double[9];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    m[i * 3 + j] = _Rotation[i * 3] * r[j] + _Rotation[i * 3 + 1] * r[3 + j] + _Rotation[i * 3 + 2] * r[6 + j];
            Array.Copy(m, _Rotation, 9);
        }

        private SolidKit.Matrix4x4f ObjectToWorldMatrix()
        {
            var m = SolidKit.Matrix4x4f.IdentityMatrix;
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    m[i, j] = (float)_Rotation[i * 3 + j];
            m.m03 = Translation.x; m.m13 = Translation.y; m.m23 = Translation.z;
            return m;
        }

        private SolidKit.Matrix4x4f WorldToObjectMatrix()
        {
            // inverse of a rotation plus translation: R^T * (p - T)
            var m = SolidKit.Matrix4x4f.IdentityMatrix;
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    m[i, j] = (float)_Rotation[j * 3 + i];
            var t = Translation;
            m.m03 = -(m.m00 * t.x + m.m01 * t.y + m.m02 * t.z);
            m.m13 = -(m.m10 * t.x + m.m11 * t.y + m.m12 * t.z);
            m.m23 = -(m.m20 * t.x + m.m21 * t.y + m.m22 * t.z);
            return m;
        }

        /// <summary>matrix = matrix * (object to world): a point is first placed by this object, then by what was in matrix.</summary>
        public void ObjectToWorld(ref SolidKit.Matrix4x4f matrix) => matrix = SolidKit.Matrix4x4f.Multiply(matrix, ObjectToWorldMatrix());

        /// <summary>matrix = matrix * (world to object).</summary>
        public void WorldToObject(ref SolidKit.Matrix4x4f matrix) => matrix = SolidKit.Matrix4x4f.Multiply(matrix, WorldToObjectMatrix());

        /// <summary>Loads the placement into OpenGL's model-view matrix; the stand-in has no OpenGL context and does nothing.</summary>
        public void ObjectToWorldOGL() { }

        /// <summary>The world position of a point given in object coordinates.</summary>
        public Point ToWorld(Point p) => ObjectToWorldMatrix().TransformPoint(p);
    }
}
