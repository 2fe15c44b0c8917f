/*
 * Assigns a thermostat head to every part of a design result that can carry one. Execute walks
 * each section of the result twice, first over its pipe-network parts and then over its installed
 * parts. For each part implementing IHatThermostatKopf it asks the product sequence provider of
 * the injected product data for a sequence identified by the part's fixed Datanorm link, fixed
 * sequence id and group id. The head is set to the sequence's SingleOrDefault element, or to null
 * when the lookup yields no sequence, so an earlier assignment on such a part is always
 * overwritten.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class ThermostatKopfSettingService
    {
        /// <summary>
        /// Source of the ProduktfolgeProvider that every lookup in Execute goes through.
        /// </summary>
        private readonly IProductData _productData;

        public ThermostatKopfSettingService(IProductData productData)
        {
            _productData = productData;
        }

        public void Execute(IAuslegungsErgebnis auslegungsErgebnis)
        {
            foreach (var teilstrecke in auslegungsErgebnis.AlleTeilstrecken)
            {
                foreach (IRohrnetzBauteil bauteil in teilstrecke.Bauteile)
                {
                    // Parts without thermostat-head support are skipped and keep whatever they
                    // had.
                    var hatThermostatKopf = bauteil as IHatThermostatKopf;
                    if (hatThermostatKopf != null)
                    {
                        Produktfolge thermostatKopfProduktfolge = TryGetThermostatKopfProduktfolge(_productData.ProduktfolgeProvider, hatThermostatKopf);
                        // A null sequence clears the head rather than leaving a previous choice in
                        // place.
                        if (thermostatKopfProduktfolge != null)
                            hatThermostatKopf.ThermostatKopf = thermostatKopfProduktfolge.SingleOrDefault();
                        else
                            hatThermostatKopf.ThermostatKopf = null;
                    }
                }
                // Same lookup and assignment as the loop above, applied to the section's installed
                // parts.
                foreach (Einbauteil bauteil in teilstrecke.Einbauteile)
                {
                    var hatThermostatKopf = bauteil as IHatThermostatKopf;
                    if (hatThermostatKopf != null)
                    {
                        Produktfolge thermostatKopfProduktfolge = TryGetThermostatKopfProduktfolge(_productData.ProduktfolgeProvider, hatThermostatKopf);
                        if (thermostatKopfProduktfolge != null)
                            hatThermostatKopf.ThermostatKopf = thermostatKopfProduktfolge.SingleOrDefault();
                        else
                            hatThermostatKopf.ThermostatKopf = null;
                    }
                }
            }
        }


        /// <summary>
        /// Takes the provider as a parameter instead of reading the field, so any provider can be
        /// queried; the group id is read from the part first and passed along with its fixed link
        /// and sequence id.
        /// </summary>
        public Produktfolge TryGetThermostatKopfProduktfolge(IProduktfolgeProvider produktfolgeProvider, IHatThermostatKopf thermostatKopf)
        {
            string produktfolgenGruppenId = thermostatKopf.GetProduktfolgenGruppenId();
            return produktfolgeProvider.TryGetProduktfolge(thermostatKopf.FestgelegterDatanormLinkThermostatKopf, thermostatKopf.FestgelegteProduktfolgeIdThermostatKopf, produktfolgenGruppenId);
        }
    }
}
