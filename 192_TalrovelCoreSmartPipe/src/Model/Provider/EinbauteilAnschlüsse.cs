/*
 * Holds the connection vectors of an Einbauteil, returned by the component data provider; the
 * first is always present, the second may be null.
 */
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Model.Provider
{
    public class EinbauteilAnschlüsse
    {
        public EinbauteilAnschlüsse(Vector3d anschluss1, Vector3d? anschluss2)
        {
            Anschluss1 = anschluss1;
            Anschluss2 = anschluss2;
        }

        public Vector3d Anschluss1 { get; }
        public Vector3d? Anschluss2 { get; }
    }
}
