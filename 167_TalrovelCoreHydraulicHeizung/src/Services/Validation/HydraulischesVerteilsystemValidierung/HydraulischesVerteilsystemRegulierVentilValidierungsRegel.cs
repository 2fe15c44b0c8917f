/*
 * Checks each hydraulic circuit for combinations of fittings that must not appear together. For
 * each circuit it sorts the Einbauteile of all its sections into lists by type, then applies
 * independent count rules. Each failed rule adds one error message that wraps the whole circuit.
 * The message lists are filled eagerly, so all checks run when Validiere is called.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using DitaText = Talrovel.Messages.Contracts.DitaText;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Exceptions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.HydraulischesVerteilsystemValidierung
{
    public class HydraulischesVerteilsystemRegulierVentilValidierungsRegel : IHydraulischesVerteilsystemValidierungsRegel
    {
        public IEnumerable<IMessage> Validiere(IHeizungsAuslegungsErgebnis auslegungsErgebnis)
        {
            var messages = new List<IMessage>();

            foreach (var kreis in auslegungsErgebnis.HydraulischeKreise.ToArray())
            {
                messages.AddRange(ValidiereHydraulischenKreis(kreis));
            }

            return messages;
        }

        private IEnumerable<IMessage> ValidiereHydraulischenKreis(IHydraulischerKreis kreis)
        {
            var messages = new List<IMessage>();

            // The local function captures both the messages list and the circuit, so every rule
            // reports against the circuit, not against a single part.
            void AddMessage(DitaText ditaText)
            {
                messages.Add(MessageFactory.CreateMessage(new InvalidZirkulationsKreisException(kreis, ditaText), MessageLevel.Error));
            }

            var thermostatventile = new List<IThermostatventil>();
            var rlvs = new List<Rücklaufverschraubung>();
            var regulierVentile = new List<IRohrnetzBauteil>();
            var thermostatVentileMitVolumenstromRegler = new List<ThermostatventilMitVolumenstromRegler>();

            var heizKörpers = new HashSet<VentilHeizkörper>();

            foreach (var einbauteil in kreis.Teilstrecken.SelectMany(teilstrecke => teilstrecke.Einbauteile).ToArray())
            {
                // Parts whose main component is a valve radiator only mark that radiator and are
                // skipped, so a valve built into the radiator is not counted as a thermostat valve
                // below.
                if (einbauteil.HauptBauteil is VentilHeizkörper heizKörper)
                {
                    heizKörpers.Add(heizKörper);
                    continue;
                }

                // These are separate ifs, not else-ifs, so one part can land in several lists if
                // it matches several types.
                if (einbauteil is IThermostatventil thermostatventil)
                {
                    thermostatventile.Add(thermostatventil);
                }

                if (einbauteil is Rücklaufverschraubung rlv)
                {
                    rlvs.Add(rlv);
                }

                if (einbauteil is IHeizungsStrangRegulierVentil)
                {
                    regulierVentile.Add(einbauteil);
                }

                if (einbauteil is ThermostatventilMitVolumenstromRegler volumenstromRegler)
                {
                    thermostatVentileMitVolumenstromRegler.Add(volumenstromRegler);
                }
            }

            // These two rules exclude each other. Example: a valve radiator plus one separate
            // thermostat valve gives only the first message. Two thermostat valves and no valve
            // radiator give only the second message.
            if (heizKörpers.Any() && thermostatventile.Any())
            {
                AddMessage(DitaTextFactory.FliesswegVentilHkMitThermostatventil());
            }
            else if (thermostatventile.Count > 1)
            {
                AddMessage(DitaTextFactory.HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil());
            }


            // Return fittings are counted on their own, so this can add a message next to a
            // thermostat-valve message.
            if (rlvs.Count > 1)
            {
                AddMessage(DitaTextFactory.HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung());
            }

            if (thermostatVentileMitVolumenstromRegler.Any())
            {
                // Once any thermostat valve with a flow regulator is present, a single regulating
                // valve that is not a Strangregulierventil is enough to add the message.
                // Strangregulierventil instances are allowed alongside it.
                if (regulierVentile.Any(v => !(v is Strangregulierventil)))
                {
                    AddMessage(DitaTextFactory.DynamischeVentileDuerfenNichtInReiheGeschaltetWerden());
                }
            }

            return messages;
        }
    }
}
