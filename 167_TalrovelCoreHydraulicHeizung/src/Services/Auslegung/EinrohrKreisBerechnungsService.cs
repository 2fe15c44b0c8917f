/*
 * Computes temperatures and mass flows for one single-pipe heating circuit whose consumers sit in
 * series on one loop. BerechneEinrohrKreis first fixes the loop's supply and return temperatures,
 * then derives the circuit mass flow from the summed consumer power. It then walks the consumers
 * in list order, carrying a mixed temperature from each one to the next and writing it onto their
 * section infos. For each consumer, BerechneByPassMassenstrom splits the circuit flow between
 * bypass and heating path by balancing two pressure-loss functions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Exceptions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    internal class EinrohrKreisBerechnungsService
    {
        /// <summary>
        /// Sets the circuit's power and mass flow, then walks the consumers in order and writes
        /// supply and return temperatures onto their pipe sections. A failed conversion is added to
        /// talrovelExceptions and the walk is skipped.
        /// </summary>
        public static void BerechneEinrohrKreis(EinrohrKreisInfo einrohrKreis, Dictionary<Teilstrecke, TeilstreckenInfo> teilstreckenInfos, IFluid fluid, List<TalrovelException> talrovelExceptions)
        {
            // The first loop section must be a key of teilstreckenInfos, or the dictionary indexer
            // throws. Its supply temperature is nullable and is dereferenced further down.
            var vorlauftemperatur = teilstreckenInfos[einrohrKreis.ErsteEinrohrKreisTeilstrecke].KorrespondierendeSystemVorlauftemperatur;

            // A return temperature fixed on the flow regulator takes precedence over the system
            // return temperature.
            var rücklaufTemperatur = einrohrKreis.EinrohrVolumenstromRegler.Merkmale.FestgelegteRücklaufTemperatur ??
                                     teilstreckenInfos[einrohrKreis.ErsteEinrohrKreisTeilstrecke].KorrespondierendeSystemRücklauftemperatur;

            // The mixed return temperature is derived only when every consumer has
            // HeizKörperMerkmale with a fixed return temperature, and any other consumer keeps the
            // value chosen above. With no consumers, All is true and the supply temperature
            // becomes the return temperature.
            if (einrohrKreis.VerbraucherInfos.All(vi =>
                vi.Verbraucher.Merkmale is HeizKörperMerkmale body && body.FestgelegteRücklaufTemperatur.HasValue))
            {
                var bypassRücklaufTemperatur = vorlauftemperatur.Value; //Temperatur des By-Passes; wir beginnen mit Vorlauftemperatur
                foreach (var info in einrohrKreis.VerbraucherInfos)
                {
                    if (info.Verbraucher.Merkmale is HeizKörperMerkmale heizKörperMerkmale)
                    {
                        var massenstromAnteilByPass = Verhältnis.Eins - info.Ventil.BypassWert!.Value;
                        // Each step moves the running temperature toward the consumer's fixed
                        // return temperature by the fraction one minus bypass value. Example: at
                        // 70 °C with a fixed return of 50 °C and a bypass value of 0.4, (70 − 50)
                        // × 0.6 = 12, so 58 °C goes on to the next consumer.
                        var temperaturDifferenzByPass = (bypassRücklaufTemperatur - heizKörperMerkmale.FestgelegteRücklaufTemperatur!.Value) * massenstromAnteilByPass.Value;
                        bypassRücklaufTemperatur -= temperaturDifferenzByPass;
                    }
                }

                var bypassRücklaufTemperaturMischstelle = bypassRücklaufTemperatur;
                rücklaufTemperatur = bypassRücklaufTemperaturMischstelle;
                // Because the result is stored on the regulator, later reads of the regulator see
                // it as the fixed return temperature.
                einrohrKreis.EinrohrVolumenstromRegler.Merkmale.FestgelegteRücklaufTemperatur = rücklaufTemperatur;
            }

            einrohrKreis.Leistung = GetKreisLeistung(einrohrKreis);
            try
            {
                // An ArgumentException from this conversion is reported as a return temperature
                // too high for the supply temperature.
                einrohrKreis.Massenstrom = fluid.ConvertLeistungToMassenstrom(einrohrKreis.Leistung, rücklaufTemperatur, vorlauftemperatur!.Value);
            }
            catch (ArgumentException)
            {
                var ex = new InvalidRücklaufTemperaturEinrohrVolumenstromReglerException(einrohrKreis.EinrohrVolumenstromRegler,
                    DitaTextFactory.HZ_EinrohrKreisRuecklauftemperaturZuHoch(rücklaufTemperatur.GetGlobalDisplayStringInGradC(), vorlauftemperatur.Value.GetGlobalDisplayStringInGradC()));

                talrovelExceptions.Add(ex);
                // Returning here leaves the circuit mass flow and every consumer and section value
                // unwritten, but the power and any regulator return temperature set above stay.
                return;
            }

            // Consumers are chained, so each one's outlet temperature becomes the next one's inlet
            // and the result depends on list order. Example: 70 °C in with a drop of 5 K gives 65
            // °C for the next consumer.
            Temperatur mischTemperatur = vorlauftemperatur.Value;
            foreach (var einrohrVerbraucherInfo in einrohrKreis.VerbraucherInfos)
            {
                Temperatur vorlaufTemperatur2 = mischTemperatur;
                // The drop uses the full circuit mass flow, and a consumer with null power counts
                // as zero.
                var temperaturerhöhung = fluid.GetTemperaturErhöhung(einrohrKreis.Massenstrom, einrohrVerbraucherInfo.Verbraucher.Leistung ?? Leistung.Zero);

                Temperatur rücklaufTemperatur2 = vorlaufTemperatur2 - temperaturerhöhung;

                // The consumer's supply and return sections both get the same pair: the
                // temperature entering the consumer and the temperature passed on to the next one.
                foreach (var teilstrecke in einrohrVerbraucherInfo.EinrohrVorlaufTeilstrecken)
                {
                    teilstreckenInfos[teilstrecke].KorrespondierendeSystemVorlauftemperatur = mischTemperatur;
                    teilstreckenInfos[teilstrecke].KorrespondierendeSystemRücklauftemperatur = rücklaufTemperatur2;
                }
                foreach (var teilstrecke in einrohrVerbraucherInfo.EinrohrRücklaufTeilstrecken)
                {
                    teilstreckenInfos[teilstrecke].KorrespondierendeSystemVorlauftemperatur = mischTemperatur;
                    teilstreckenInfos[teilstrecke].KorrespondierendeSystemRücklauftemperatur = rücklaufTemperatur2;
                }

                einrohrVerbraucherInfo.VorlaufTemperatur = mischTemperatur;
                einrohrVerbraucherInfo.RücklaufTemperatur = rücklaufTemperatur2;
                // BerechneByPassMassenstrom needs the circuit mass flow set above, and the
                // consumer's mass flow is whatever the bypass leaves.
                einrohrVerbraucherInfo.ByPassMassenstrom = BerechneByPassMassenstrom(einrohrKreis, einrohrVerbraucherInfo, mischTemperatur);
                einrohrVerbraucherInfo.VerbraucherMassenstrom = einrohrKreis.Massenstrom - einrohrVerbraucherInfo.ByPassMassenstrom;
                // This return temperature uses the consumer's own mass flow, so it can differ from
                // the loop temperature written to the sections.
                einrohrVerbraucherInfo.VerbraucherRücklaufTemperatur = mischTemperatur - fluid.GetTemperaturErhöhung(einrohrVerbraucherInfo.VerbraucherMassenstrom, einrohrVerbraucherInfo.Verbraucher.Leistung ?? Leistung.Zero);
                mischTemperatur = rücklaufTemperatur2;
            }
        }

        /// <summary>
        /// The valve setting is looked up from the bypass value, and both kv values are read at
        /// that setting from the bypass and heating curves. GleicheAb receives one pressure-loss
        /// function per path plus the total circuit mass flow, and only the bypass mass flow it
        /// returns is used.
        /// </summary>
        private static Massenstrom BerechneByPassMassenstrom(EinrohrKreisInfo einrohrKreis, EinrohrVerbraucherInfo verbraucherInfo, Temperatur temperatur)
        {
            var kvWertBypass = verbraucherInfo.Ventil.Produkt.KvBKennlinie.GetYWert(verbraucherInfo.Ventil.TryGetVentilEinstellung(verbraucherInfo.Ventil.BypassWert!.Value));
            var kvWertHzkpass = verbraucherInfo.Ventil.Produkt.KvHKennlinie.GetYWert(verbraucherInfo.Ventil.TryGetVentilEinstellung(verbraucherInfo.Ventil.BypassWert!.Value));

            EinrohrMascheAbgleichService.GleicheAb(mass => GetDruckVerlustByPass(verbraucherInfo, kvWertBypass, mass, temperatur),
                mass => GetDruckVerlustHzkPass(verbraucherInfo, kvWertHzkpass, mass, temperatur), einrohrKreis.Massenstrom,
                out var massenstromByPass, out _);
            return massenstromByPass;
        }

        private static DruckVerlust GetDruckVerlustByPass(EinrohrVerbraucherInfo verbraucherInfo, KvWert kvWertBypass, Massenstrom massenstrom, Temperatur temperatur)
        {
            // The fluid comes from the design data of the consumer's first supply section, and
            // First throws when the consumer has none.
            var volumenstrom = verbraucherInfo.EinrohrVorlaufTeilstrecken.First().AuslegungsFall.GetHeizungsDaten().Fluid.ConvertMassenstromToVolumenstrom(massenstrom, temperatur);
            var druckVerlust = HydraulicCalculator.BerechneDruckverlust(kvWertBypass, volumenstrom);
            return druckVerlust;
        }

        private static DruckVerlust GetDruckVerlustHzkPass(EinrohrVerbraucherInfo verbraucherInfo, KvWert kvWertHzkpass, Massenstrom massenstrom, Temperatur temperatur)
        {
            var daten = verbraucherInfo.VerbraucherVorlaufTeilstrecke.AuslegungsFall.GetHeizungsDaten();
            var volumenstrom = daten.Fluid.ConvertMassenstromToVolumenstrom(massenstrom, temperatur);
            var anschlussdurchmesser = Durchmesser.FromMilliMeter(verbraucherInfo.Ventil.VorlaufAusgang.GeometrieDaten.MinimalerVerbindungsdurchmesserInMillimeter);
            var druckVerlust = HydraulicCalculator.BerechneDruckverlust(kvWertHzkpass, volumenstrom);
            var nennweitenAbhängigeDruckverluste = daten.GetNennweitenAbhängigeDruckverluste<IHeizungsVerbraucherWiderstand>(volumenstrom, temperatur, anschlussdurchmesser);
            var druckverlustVentil= daten.GetDruckverluste<IThermostatventil>(volumenstrom);
            var druckverlustRücklaufverschraubung= daten.GetDruckverluste<Rücklaufverschraubung>(volumenstrom);
            // The heating-path loss adds the kv loss, the diameter-dependent losses of consumer
            // resistance parts at the valve outlet's smallest connection diameter, and the losses
            // of thermostatic valves and return fittings, all at one volume flow.
            return druckVerlust + nennweitenAbhängigeDruckverluste + druckverlustVentil + druckverlustRücklaufverschraubung;
        }

        private static Leistung GetKreisLeistung(EinrohrKreisInfo einrohrKreis)
        {
            return einrohrKreis.VerbraucherInfos.Sum(v => v.Verbraucher.Leistung ?? Leistung.Zero);
        }
    }
}
