/*
 * For each component that counts as visible for the given trade, sets the active product sequence
 * to the default one that the component's product information names for the chosen pre-wall
 * system. A component without a symbol counts only if it has a non-empty category for the trade,
 * and one with a symbol counts only if that symbol is visible.
 */
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Common.Domaintypes.Hydraulik;


namespace Talrovel.Core.Hydraulic.Extensions
{
    public static class AktiveProduktfolgenRepositoryExtensions
    {
        public static void SetVorwandsystem(this IAktiveProduktfolgenRepository aktiveProduktfolgen, string gewerkId, string vorwandSystemId, IComponentRepository bauteilRepository)
        {
            var sichtbareBauteile = bauteilRepository.Components.Where(b => b.Symbol == null && !string.IsNullOrEmpty(b.ComponentProductInformation.GetKategorie(gewerkId))
                                                                     || b.Symbol != null && b.Symbol.Visible);
            foreach (var bauteil in sichtbareBauteile)
            {
                var produktfolgeId = bauteil.ComponentProductInformation.TryGetDefaultProduktfolgeVonVorwandsystem(gewerkId, vorwandSystemId);

                // Components without a default for this pre-wall system keep whatever sequence was
                // active before.
                if (produktfolgeId != null)
                {
                    aktiveProduktfolgen.SetAktiveProduktFolge(bauteil.Id.ToString(), produktfolgeId);
                }
            }
        }
    }
}
