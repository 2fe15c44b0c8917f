/*
 * Builds component rows for a section. TryCreate takes the fittings of one component, derives a
 * description through the material repository and a detail text from the main component's display
 * name, then fills a view model that the subclass creates. ImproveProduktDetails is overridable
 * and adds a nominal diameter to the detail text depending on the product kind.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.UI.Common.Extensions;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.Articles;
using Talrovel.Material.TechnicalData;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile
{
    public abstract class TeilstreckenBauteilViewModelFactory
    {
        private readonly IMaterialRepository _materialRepository;

        protected abstract TeilstreckenBauteilViewModel CreateTeilstreckenBauteilViewModel();

        protected TeilstreckenBauteilViewModelFactory(IMaterialRepository materialRepository)
        {
            _materialRepository = materialRepository;
        }

        /// <summary>
        /// Makes the row of one component from the fittings it has in the section; null when there are none.
        /// </summary>
        public TeilstreckenBauteilViewModel TryCreate(IEnumerable<Einbauteil> einbauteileVonBauteil, Teilstrecke teilstrecke, ITeilstreckenDatenDesBetriebsFalls teilstreckenDaten)
        {
            // Copying to an array lets the empty check, First and the stored row share a single
            // enumeration of the source.
            var einbauteile = einbauteileVonBauteil?.ToArray();
            if (einbauteile == null || einbauteile.Length == 0)
                return null;

            // The main component of the first fitting stands for the whole row; the cast throws if
            // it is not a RohrnetzBauteil.
            var rohrnetzBauteil = (RohrnetzBauteil) einbauteile.First().HauptBauteil;
            var bauteilDetails = rohrnetzBauteil.DisplayName;
            // Without a product, the details stay the plain display name.
            if (rohrnetzBauteil.Produkt != null)
                ImproveProduktDetails(rohrnetzBauteil.Produkt, rohrnetzBauteil, teilstrecke, ref bauteilDetails);

            var viewModel = CreateTeilstreckenBauteilViewModel();
            viewModel.TeilstreckenEinbauteileVonBauteil = einbauteile;
            viewModel.BauteilBezeichnung = rohrnetzBauteil.GetBauteilBeschreibung(_materialRepository);
            viewModel.BauteilDetails = bauteilDetails;
            return viewModel;
        }

        /// <summary>
        /// Ergänzt ggf. zur Stückliste Produktinformationen zur Bauteilnennweite.
        /// </summary>
        /// <param name="produkt"></param>
        /// <param name="rohrnetzBauteil"></param>
        /// <param name="teilstrecke"></param>
        /// <param name="bauteilDetails"></param>
        protected virtual void ImproveProduktDetails(IProdukt produkt, IRohrnetzBauteil rohrnetzBauteil, Teilstrecke teilstrecke, ref string bauteilDetails)
        {
            // For example, a valve with Nennweite 25 turns the display name X into "X DN 25"; the
            // cast throws if the valve does not implement IArmaturMitNennweite. Fittings take the
            // nominal diameter of the section's pipe instead.
            if (produkt is IArmatur armatur)
            {
                bauteilDetails += " DN " + ((IArmaturMitNennweite) armatur).Nennweite;
            }
            else if (produkt is IFormstück)
            {
                bauteilDetails += " DN " + teilstrecke.Rohr.Nennweite;
            }
            else
            {
                // Any other product resets the text to the display name, which drops anything a
                // caller passed in beyond it.
                bauteilDetails = rohrnetzBauteil.DisplayName;
            }
        }
    }
}
