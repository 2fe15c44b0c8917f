/*
 * Marks a class with an ApparateDimensionierungsArt value. The attribute applies only to classes
 * and is not inherited, so each derived class that needs the value must carry the attribute
 * itself.
 */
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ApparateDimensionierungsArtAttribute : Attribute
    {
        public ApparateDimensionierungsArtAttribute(ApparateDimensionierungsArt apparateDimensionierungsArt)
        {
            ApparateDimensionierungsArt = apparateDimensionierungsArt;
        }

        public ApparateDimensionierungsArt ApparateDimensionierungsArt { get; set; }
    }
}
