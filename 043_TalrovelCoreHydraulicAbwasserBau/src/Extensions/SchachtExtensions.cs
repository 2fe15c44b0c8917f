using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions
{
    /// <summary>
    /// Helfer zum Arbeiten mit Schächten
    /// </summary>
    public static class SchachtExtensions
    {
        /// <summary>
        /// Berechnet das Volumen eines Schachts
        /// </summary>
        /// <param name="schacht"></param>
        public static Volumen ComputeVolumen(this ISchacht schacht) => ComputeVolumen(schacht.Durchmesser, schacht.Höhe);

        /// <summary>
        /// Berechnet das Schachtvolumen
        /// </summary>
        /// <param name="durchmesser"></param>
        /// <param name="höhe"></param>
        public static Volumen ComputeVolumen(Durchmesser durchmesser, Länge höhe)
        {
            // Cylinder volume pi r² h; for example, a diameter of 1 m and height of 2 m give pi ×
            // 0.25 × 2, about 1.571 m³.
            double r = durchmesser.InMeter / 2;
            return Volumen.FromM3(Math.PI * r * r * höhe.InMeter);
        }
    }
}
