// Stand-in for the SolidKit 3D library (SolidKit3D.dll, namespace SolidKit3D.Drawing): materials and the OpenGL
// drawing calls that part 212 uses. There is no OpenGL here: the drawing calls keep no state and draw nothing.
using System;

namespace SolidKit3D.Drawing
{
    public struct Color
    {
        public float R, G, B, A;
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public Color(float r, float g, float b, float a) { R = r; G = g; B = b; A = a; }
    }

    public class Material
    {
        public Material(Color ambient, Color diffuse, Color specular, Color emission, float shininess)
        {
            Ambient = ambient; Diffuse = diffuse; Specular = specular; Emission = emission; Shininess = shininess;
        }

        public Color Ambient { get; }
        public Color Diffuse { get; }
        public Color Specular { get; }
        public Color Emission { get; }
        public float Shininess { get; }

        private static readonly Color Black = new Color(0f, 0f, 0f);

        public static Material Brass => new Material(new Color(0.33f, 0.22f, 0.03f), new Color(0.78f, 0.57f, 0.11f), new Color(0.99f, 0.94f, 0.81f), Black, 28);
        public static Material Gray => new Material(new Color(0.2f, 0.2f, 0.2f), new Color(0.5f, 0.5f, 0.5f), new Color(0.3f, 0.3f, 0.3f), Black, 10);
        public static Material Red => new Material(new Color(0.2f, 0f, 0f), new Color(0.8f, 0f, 0f), new Color(0.3f, 0.3f, 0.3f), Black, 10);
        public static Material WhiteRubber => new Material(new Color(0.05f, 0.05f, 0.05f), new Color(0.5f, 0.5f, 0.5f), new Color(0.7f, 0.7f, 0.7f), Black, 10);
        public static Material BlackRubber => new Material(new Color(0.02f, 0.02f, 0.02f), new Color(0.01f, 0.01f, 0.01f), new Color(0.4f, 0.4f, 0.4f), Black, 10);

        /// <summary>Sets this material for the following OpenGL drawing; no OpenGL here.</summary>
        public void Apply() { }
    }

    /// <summary>Switches OpenGL lighting on for its scope; no OpenGL here.</summary>
    public sealed class LightingOn : IDisposable
    {
        public void Dispose() { }
    }

    /// <summary>Saves the OpenGL model-view matrix for its scope; no OpenGL here.</summary>
    public sealed class PushMatrix : IDisposable
    {
        public void Dispose() { }
    }

    public static class ShapeRenderer
    {
        /// <summary>Draws the shape's triangles smooth-shaded with the given normals; no OpenGL here.</summary>
        public static void DrawSmoothCAShadedShape(Shape shape, VectorList normals) { }

        /// <summary>Draws the triangles startIndex up to (not including) endIndex; no OpenGL here.</summary>
        public static void DrawSmoothCAShadedShape(Shape shape, VectorList normals, int startIndex, int endIndex) { }
    }
}
