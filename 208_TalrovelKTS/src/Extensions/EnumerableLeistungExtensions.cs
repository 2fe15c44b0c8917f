using Talrovel.Common.Domaintypes;
using System.Collections.Generic;

namespace Talrovel.KTS.Extensions
{
    public static class EnumerableLeistungExtensions
    {
        /// <summary>
        /// Addiert aufeinander folgenden, blockförmigen Leistungen auf, beginnend bei 0.
        /// </summary>
        /// <param name="leistung">Liste von aufeinanderfolgenden Leistungen.</param>
        /// <returns>Liste von aufeinander aufsummierte Leistungen.</returns>
        public static IEnumerable<Energie> BerechneAkkumulierteEnergie(this IEnumerable<Leistung> leistung)
        {
            return BerechneAkkumulierteEnergie(leistung, Energie.Zero);
        }

        /// <summary>
        /// Addiert aufeinander folgenden, blockförmigen Leistungen auf, beginnend bei 0.
        /// </summary>
        /// <param name="leistung">Liste von aufeinanderfolgenden Leistungen.</param>
        /// <param name="startEnergie">Energie von welcher die Aufsummierung initial anfangen soll.</param>
        /// <returns>Liste von aufeinander aufsummierte Leistungen.</returns>
        public static IEnumerable<Energie> BerechneAkkumulierteEnergie(this IEnumerable<Leistung> leistung, Energie startEnergie)
        {
            Energie sum = startEnergie;

            foreach (var l in leistung)
            {
                sum += l.GetEnergie(new System.TimeSpan(0, 1, 0));
                yield return sum;
            }
        }
    }
}
