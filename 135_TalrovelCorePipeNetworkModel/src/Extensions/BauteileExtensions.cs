/*
 * Collects drawing handles (ObjectIds of main components) from pipe network components. Generated
 * components, which have no drawing of their own, are widened to the drawn components they touch,
 * found by walking through chains of generated neighbours, so that something visible can always be
 * shown.
 */
namespace Talrovel.Core.PipeNetwork.Model.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using JetBrains.Annotations;

    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    public static class BauteileExtensions
    {
        /// <summary>
        /// Only handles of drawn main components: generated ones and empty ids are dropped, and
        /// several parts sharing a main component yield its id once.
        /// </summary>
        public static IEnumerable<string> GetHandles([NotNull] this IEnumerable<IRohrnetzBauteil> bauteile)
        {
            return bauteile.Where(b => !b.HauptBauteil.IstGeneriertesBauteil && !string.IsNullOrEmpty(b.HauptBauteil.ObjectId))
                           .Select(b => b.HauptBauteil.ObjectId)
                           .Distinct();
        }

        /// <summary>
        /// Same as GetHandles but keeps generated main components too, as long as their id is
        /// non-empty.
        /// </summary>
        public static IEnumerable<string> GetAllHandles([NotNull] this IEnumerable<IRohrnetzBauteil> bauteile)
        {
            return bauteile.Where(b => !string.IsNullOrEmpty(b.HauptBauteil.ObjectId))
                           .Select(b => b.HauptBauteil.ObjectId)
                           .Distinct();
        }

        /// <summary>
        /// Gibt zu den übergebenen Bauteilen alle zugehörigen ObjectIds zurück.
        /// Existiert ein übergebenes Bauteil nicht im Revit, so werden stattdessen 
        /// alle nebeneinanderliegenden Bauteile zurückgegeben, bis ein Bauteil, 
        /// welches im Revit realisiert ist gefunden wird.
        /// </summary>
        public static string[] GetAnzeigbareHandles([CanBeNull] this IEnumerable<IRohrnetzBauteil> bauteile)
        {
            // Reuses an array when one is passed, to avoid a second enumeration; null stays null
            // and is caught by the check below.
            var bauteileArray = bauteile as IRohrnetzBauteil[] ?? bauteile?.ToArray();

            if (bauteileArray?.Any() != true)
            {
                return Array.Empty<string>();
            }

            // Each component is expanded first, duplicates removed, and only then mapped to
            // handles, so a generated component contributes both its own non-empty id and those of
            // its drawn neighbours.
            return bauteileArray.SelectMany(ErweitereUmAnzeigbareBauteile)
                                .Distinct()
                                .ToArray()
                                .GetAllHandles()
                                .ToArray();
        }

        public static IRohrnetzBauteil[] ErweitereUmAnzeigbareBauteile(this IRohrnetzBauteil bauteil)
        {
            var result = new List<IRohrnetzBauteil>{bauteil};
            // The test here is on the component itself, while the walk below tests HauptBauteil.
            if (bauteil.IstGeneriertesBauteil)
            {
                result.AddRange(bauteil.ErsetzeGenerierteBauteileDurchZugehörigeGezeichneteBauteile());
            }

            return result.Distinct().ToArray();
        }

        /// <summary>
        /// Example: generated G connects to drawn A and generated H, H connects to drawn B; the
        /// walk from G returns A and B.
        /// </summary>
        public static IEnumerable<IRohrnetzBauteil> ErsetzeGenerierteBauteileDurchZugehörigeGezeichneteBauteile(this IRohrnetzBauteil rohrnetzBauteil)
        {
            return ErsetzeGenerierteBauteileDurchZugehörigeGezeichneteBauteile(new[] { rohrnetzBauteil }, new List<IRohrnetzBauteil>());
        }

        private static IEnumerable<IRohrnetzBauteil> ErsetzeGenerierteBauteileDurchZugehörigeGezeichneteBauteile(
            IEnumerable<IRohrnetzBauteil> rohrnetzBauteile,
            List<IRohrnetzBauteil> bereitsBesuchteBauteile)
        {
            var result = new List<IRohrnetzBauteil>();

            foreach (var rohrnetzBauteil in rohrnetzBauteile.Except(bereitsBesuchteBauteile))
            {
                // The visited list is shared by the whole recursion and filled before descending,
                // so loops of generated components stop instead of recursing endlessly.
                bereitsBesuchteBauteile.Add(rohrnetzBauteil);

                // A generated component is replaced by whatever its connected components resolve
                // to; a drawn one ends that branch and is returned as is.
                if (rohrnetzBauteil.HauptBauteil.IstGeneriertesBauteil)
                {
                    result.AddRange(ErsetzeGenerierteBauteileDurchZugehörigeGezeichneteBauteile(rohrnetzBauteil.AngeschlosseneBauteile, bereitsBesuchteBauteile));
                }
                else
                {
                    result.Add(rohrnetzBauteil);
                }
            }

            return result.Distinct();
        }
    }
}
