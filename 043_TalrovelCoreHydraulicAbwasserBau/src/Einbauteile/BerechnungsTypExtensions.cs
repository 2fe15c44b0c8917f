/*
 * Converts in both directions between AbflussBerechnungsTyp and DurchflussBerechnungsTyp, mapping
 * Normal to Normal, Dauereinleitung to Dauerabfluss and Ignorieren to Ignorieren, so converting a
 * value there and back returns the original.
 */
using System;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    public static class BerechnungsTypExtensions
    {
        /// <summary>
        /// Gibt den entsprechenden <see cref="DurchflussBerechnungsTyp"/> zurück.
        /// </summary>
        /// <param name="typ">Der Typ.</param>
        /// <returns>
        /// Der entsprechende Typ
        /// </returns>
        public static DurchflussBerechnungsTyp ConvertToDurchflussBerechnungsTyp(this AbflussBerechnungsTyp typ)
        {
            // A value outside the three listed members, such as a new enum member or an
            // out-of-range integer cast to the enum, reaches the default branch and throws
            // NotImplementedException instead of returning a fallback.
            switch (typ)
            {
                case AbflussBerechnungsTyp.Normal:
                    return DurchflussBerechnungsTyp.Normal;
                case AbflussBerechnungsTyp.Dauereinleitung:
                    return DurchflussBerechnungsTyp.Dauerabfluss;
                case AbflussBerechnungsTyp.Ignorieren:
                    return DurchflussBerechnungsTyp.Ignorieren;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gibt den entsprechenden <see cref="AbflussBerechnungsTyp"/> zurück.
        /// </summary>
        /// <param name="typ">Der Typ.</param>
        /// <returns>
        /// Der entsprechende Typ
        /// </returns>
        public static AbflussBerechnungsTyp ConvertToAbflussBerechnungsTyp(this DurchflussBerechnungsTyp typ)
        {
            // This switch mirrors the one above case for case, and unlisted values throw the same
            // way.
            switch (typ)
            {
                case DurchflussBerechnungsTyp.Normal:
                    return AbflussBerechnungsTyp.Normal;
                case DurchflussBerechnungsTyp.Dauerabfluss:
                    return AbflussBerechnungsTyp.Dauereinleitung;
                case DurchflussBerechnungsTyp.Ignorieren:
                    return AbflussBerechnungsTyp.Ignorieren;
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
