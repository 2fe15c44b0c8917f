// Written from its caller (RohrdefinitionenKompaktViewModel.OnWizardCompleted): the active product series that a
// pre-wall installation system implies.
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Produktfolgen.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Wizards.Options
{
    public static class AktiveProduktfolgenRepositoryExtensions
    {
        /// <summary>
        /// Every component whose product-series group of the trade names a default series for the
        /// pre-wall system gets that series as its active one; the others keep theirs.
        /// </summary>
        public static void SetVorwandsystem(this IAktiveProduktfolgenRepository repository, string gewerkId, string vorwandsystemId,
            IComponentRepository bauteilRepository)
        {
            foreach (var bauteil in bauteilRepository.Components)
            {
                var gruppen = bauteil.ComponentProductInformation?.GetGewerkProduktfolgenGruppen();
                if (gruppen == null || !gruppen.TryGetValue(gewerkId, out var gruppe))
                {
                    continue;
                }

                var produktfolgeId = gruppe.TryGetDefaultProduktfolgeVorwandsystem(vorwandsystemId);
                if (produktfolgeId != null)
                {
                    repository.SetAktiveProduktFolge(gruppe.Id, produktfolgeId);
                }
            }
        }
    }
}
