/*
 * Checks each hydraulic circuit of a design result for valve combinations that must not occur
 * together on one circuit. It returns one Error-level message per broken rule, each wrapping the
 * circuit in an InvalidZirkulationsKreisException. ValidiereHydraulischenKreis first sorts the
 * fitted parts of all the circuit's sections into lists and then tests the list sizes. Nothing is
 * thrown, so every circuit is checked even after failures.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Exceptions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ZirkulationsAnlagenValidierung
{
    public class ZirkulationsAnlagenRegulierVentilValidierungsRegel : IZirkulationsAnlagenValidierungsRegel
    {
        public IEnumerable<IMessage> Validiere(IHeizungsAuslegungsErgebnis auslegungsErgebnis)
        {
            List<IMessage> messages = new List<IMessage>();

            // Messages of all circuits are appended in circuit order, and an empty circuit list
            // yields an empty result.
            foreach (IHydraulischerKreis kreis in auslegungsErgebnis.HydraulischeKreise.ToArray())
            {
                messages.AddRange(ValidiereHydraulischenKreis(kreis));
            }

            return messages;
        }

        private IEnumerable<IMessage> ValidiereHydraulischenKreis(IHydraulischerKreis kreis)
        {
            List<IMessage> messages = new List<IMessage>();
            // This local helper gives every rule below the same circuit and the same Error level
            // for its message.
            void AddMessage(DitaText ditaText)
            {
                messages.Add(
                   MessageFactory.CreateMessage(
                       new InvalidZirkulationsKreisException(kreis, ditaText), MessageLevel.Error));
            }

            List<IThermostatventil> thermostatventile = new List<IThermostatventil>();
            List<Rücklaufverschraubung> rücklaufverschraubungen = new List<Rücklaufverschraubung>();
            List<IRohrnetzBauteil> fehlerhafteNichtDynamischeVentile = new List<IRohrnetzBauteil>();
            List<ThermostatventilMitVolumenstromRegler> dynamischeVentile = new List<ThermostatventilMitVolumenstromRegler>();
            HashSet<VentilHeizkörper> heizkörperImFließweg = new HashSet<VentilHeizkörper>();

            foreach (Einbauteil einbauteil in kreis.Teilstrecken.SelectMany(teilstrecke => teilstrecke.Einbauteile).ToArray())
            {
                // A part whose main component is a valve radiator is only recorded in the radiator
                // set and skips every type check in the else branch. The set keeps each radiator
                // once, even when several of its parts lie on the circuit.
                if (einbauteil.HauptBauteil is VentilHeizkörper ventilHeizkörper)
                {
                    heizkörperImFließweg.Add(ventilHeizkörper);
                }
                else
                {
                    // These checks are independent ifs, not else-ifs, so one part can be counted
                    // in more than one list.
                    if (einbauteil is IThermostatventil thermostatventil)
                    {
                        thermostatventile.Add(thermostatventil);
                    }

                    if (einbauteil is Rücklaufverschraubung rücklaufverschraubung)
                    {
                        rücklaufverschraubungen.Add(rücklaufverschraubung);
                    }

                    if (einbauteil is IHeizungsStrangRegulierVentil)
                    {
                        fehlerhafteNichtDynamischeVentile.Add(einbauteil);
                    }

                    if (einbauteil is ThermostatventilMitVolumenstromRegler ventilTyp)
                    {
                        dynamischeVentile.Add(ventilTyp);
                    }
                }
            }

            // Because of the else, the count rule runs only when there are no valve radiators.
            // With one valve radiator and two thermostat valves, only the first message is
            // produced.
            if (heizkörperImFließweg.Any() && thermostatventile.Any())
            {
                AddMessage(DitaTextFactory.FliesswegVentilHkMitThermostatventil());
            }
            else if (thermostatventile.Count > 1)
            {
                AddMessage(DitaTextFactory.HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil());
            }

            // This count rule is independent of the thermostat rules above and can add a message
            // alongside them.
            if (rücklaufverschraubungen.Count > 1)
            {
                AddMessage(DitaTextFactory.HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung());
            }

            if (dynamischeVentile.Any())
            {
                // Only IHeizungsStrangRegulierVentil parts that are not a Strangregulierventil
                // break this rule, so a dynamic valve next to a plain Strangregulierventil passes.
                if (fehlerhafteNichtDynamischeVentile.Any(v => v is not Strangregulierventil))
                {
                    AddMessage(DitaTextFactory.DynamischeVentileDuerfenNichtInReiheGeschaltetWerden());
                }
            }

            return messages;
        }

    }
}
