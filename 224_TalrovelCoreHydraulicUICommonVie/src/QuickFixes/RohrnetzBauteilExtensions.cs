/*
 * Replaces a generated pipe-network part with the drawn parts reachable from it through its
 * connections. The walk goes depth first and keeps one visited list shared by all recursion
 * levels, so cycles end.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Protected;
using Talrovel.Core.PipeNetwork.Model.Extensions;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes
{
    public static class RohrnetzBauteilExtensions
    {
        public static IEnumerable<IRohrnetzBauteil> ErsetzeGenerierteBauteileDurchZugehörigeGezeichneteBauteile(
            this IRohrnetzBauteil rohrnetzBauteil)
        {
            // Starts each call with a fresh visited list, so separate calls share no state.
            return ErsetzeGenerierteBauteileDurchZugehörigeGezeichneteBauteile(new[] { rohrnetzBauteil }, new List<IRohrnetzBauteil>());
        }

        private static IEnumerable<IRohrnetzBauteil> ErsetzeGenerierteBauteileDurchZugehörigeGezeichneteBauteile(
            IEnumerable<IRohrnetzBauteil> rohrnetzBauteile, List<IRohrnetzBauteil> bereitsBesuchteBauteile)
        {
            List<IRohrnetzBauteil> result = new List<IRohrnetzBauteil>();
            foreach (IRohrnetzBauteil rohrnetzBauteil in rohrnetzBauteile.Except(bereitsBesuchteBauteile))
            {
                bereitsBesuchteBauteile.Add(rohrnetzBauteil);
                // A generated part is not returned itself; its connected parts are searched
                // instead, and reaching a drawn part ends that branch. For example, generated G
                // connected to drawn A and to generated H, with H connected to drawn B, gives A
                // and B.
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
