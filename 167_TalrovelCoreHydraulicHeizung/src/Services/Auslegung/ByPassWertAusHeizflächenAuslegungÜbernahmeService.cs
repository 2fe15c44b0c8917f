/*
 * Writes a bypass value onto the valve of each single-pipe circuit consumer whose characteristics
 * are HeizKörperMerkmale linked to the heat load and carrying a mass-flow share. The value is one
 * minus that share. When the valve finds no setting for it, the value is clamped into the valve's
 * lowest-to-highest bypass range before it is stored, and a message is built. All messages are
 * collected into a list and returned rather than thrown, so the caller decides how to show them.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.DomainTypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class ByPassWertAusHeizflächenAuslegungÜbernahmeService
    {
        /// <summary>
        /// Consumers that fail any of the three conditions keep their existing bypass value
        /// untouched, and an empty dictionary yields an empty list.
        /// </summary>
        public static IEnumerable<IMessage> ÜbernehmeByPassWerteAusHeizflächenAuslegung(IReadOnlyDictionary<Teilstrecke, EinrohrKreisInfo> einrohrKreisInfos)
        {
            List<IMessage> messages = new List<IMessage>();

            foreach (var einrohrKreis in einrohrKreisInfos.Values)
            {
                foreach (var info in einrohrKreis.VerbraucherInfos)
                {

                    if (info.Verbraucher.Merkmale is HeizKörperMerkmale heizKörperMerkmale && heizKörperMerkmale.IstMitHeizLastVerknüpft)
                    {
                        if (heizKörperMerkmale.MassenstromAnteil.HasValue)
                        {
                            // Example: a mass-flow share of 0.25 gives 0.75 here.
                            var massenstromanteilHeizkörper = 1 - heizKörperMerkmale.MassenstromAnteil;

                            if (info.Ventil.TryGetVentilEinstellung(massenstromanteilHeizkörper.Value) == null)
                            { //die Einstellung ist nicht in der Tabelle vorhanden
                                var minByPassValue = info.Ventil.LowestByPassValue(out var minEinstellung);
                                var maxByPassValue = info.Ventil.HighestByPassValue(out var maxEinstellung);
                                var festgelegterBypassWert = massenstromanteilHeizkörper.Value;
                                // Clamp into range: 0.9 against a range of 0.2 to 0.8 is stored as
                                // 0.8, while a value inside the range passes both checks
                                // unchanged.
                                if (festgelegterBypassWert < minByPassValue)
                                    festgelegterBypassWert = minByPassValue;

                                if (festgelegterBypassWert > maxByPassValue)
                                    festgelegterBypassWert = maxByPassValue;

                                info.Ventil.Merkmale.FestgelegterBypassWert = festgelegterBypassWert;

                                // The message reports the unclamped value next to both limits, so
                                // the user sees what was requested rather than what was stored.
                                var text = DitaTextFactory.HZ_EinrohrBypassWertOutOfRange(massenstromanteilHeizkörper.Value.GetGlobalDisplayStringInProzent(), minByPassValue.GetGlobalDisplayStringInProzent(), maxByPassValue.GetGlobalDisplayStringInProzent());
                                var message = info.Ventil.CreateMessage(new EinrohrBypassWertAusHeizflächenAuslegungUebernahmeNichtErfolgreichException(info.Ventil, text));
                                messages.Add(message);
                            }
                            else
                            {
                                // A setting exists, so the value is stored as computed and no
                                // message is added.
                                info.Ventil.Merkmale.FestgelegterBypassWert = massenstromanteilHeizkörper.Value;
                            }


                        }
                    }
                }
            }

            return messages;
        }

    }
}
