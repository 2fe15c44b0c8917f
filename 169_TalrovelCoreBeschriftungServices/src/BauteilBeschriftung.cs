/*
 * Carries one component to label, together with its anchor point and the point where its label is
 * placed.
 */
using Talrovel.Core.EntityModel.Beschriftung;
using Teigha.Geometry;

namespace Talrovel.Core.Beschriftung.Services
{
    public class BauteilBeschriftung
    {
        public IBeschriftbareEntity ZuBeschriftendeEntity { get; set; }
        public Point3d AufhängePunkt { get; set; }
        public Point3d Position { get; set; }
    }
}
