/*
 * Carries water hardness along each complete flow path and collects messages about softeners. For
 * each path the starting hardness comes from a start component on the first section (its own
 * value, otherwise the default). If there is no start component, it comes from the hardness
 * already stored on the first incoming section. That value is written onto every section in flow
 * direction and is replaced by a softener's target hardness after each softener. A softener with
 * no incoming hardness yields an error; one whose incoming hardness is already at or below its
 * target yields a warning. ErmittleWasserhärten adds these messages to the collection.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Ergebnisse.Verteilung
{
    class WasserhärteErmittlungsRegel
    {
        private readonly IMessageCollection _messageCollection;

        public WasserhärteErmittlungsRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public void ErmittleWasserhärten(IEnumerable<IGesamtFließweg> fließwege,
            Wasserhärte? defaultWasserhärte)
        {
            foreach (var message in TryErmittleWasserhärten(fließwege, defaultWasserhärte))
            {
                _messageCollection.Add(message, true);
            }
        }

        internal static IEnumerable<IMessage> TryErmittleWasserhärten(IEnumerable<IGesamtFließweg> fließwege,
            Wasserhärte? defaultWasserhärte)
        {
            // Keyed by softener so that a softener lying on several paths is reported only once,
            // for the first path that reaches it; its incoming hardness and peak flow are still
            // overwritten by later paths.
            var messages = new Dictionary<Enthärtungsanlage, IMessage>();
            foreach (var fließweg in fließwege)
            {
                // First() throws for a path without sections.
                var teilstreckeErsterAbschnitt = fließweg.TeilstreckenInFließrichtung.First();
                var startBauteil = teilstreckeErsterAbschnitt.Einbauteile.OfType<IStartBauteil>().FirstOrDefault();
                Wasserhärte? vorgänger;
                if (startBauteil != null)
                {
                    vorgänger = startBauteil.Merkmale.Wasserhärte ?? defaultWasserhärte;
                }
                else
                {
                    // Reads whatever hardness the first incoming section holds at this moment, so
                    // the result depends on that section having been handled earlier in the loop;
                    // with no incoming section the hardness is null.
                    vorgänger = teilstreckeErsterAbschnitt.AuslegungsFall.EingehendeTeilstrecken.FirstOrDefault()?.AuslegungsFall.GetTrinkwasserDaten().Wasserhärte;
                }
                
                foreach (var path in fließweg.TeilstreckenInFließrichtung)
                {
                    var result = path.AuslegungsFall.GetTrinkwasserDaten();
                    // Set before the softener check, so the section that contains the softener
                    // still shows the unsoftened hardness.
                    result.Wasserhärte = vorgänger;
                    // Only the first softener in a section is taken into account.
                    var enthärter = path.Bauteile.OfType<Enthärtungsanlage>().FirstOrDefault();
                    if (enthärter != null)
                    {
                        enthärter.EingehendeWasserhärte = vorgänger;
                        enthärter.Spitzendurchfluss = result.Volumenstrom;
                        if (!messages.ContainsKey(enthärter))
                        {
                            if (vorgänger == null)
                            {
                                messages.Add(enthärter, MessageFactory.CreateMessage(new InvalidBauteilException(enthärter, DitaTextFactory.TW_EnthaerterOhneWasserhaerte()), MessageLevel.Error));
                            }
                            else if (vorgänger.Value <= enthärter.Merkmale.ZielWasserhärte)
                            {
                                messages.Add(enthärter, MessageFactory.CreateMessage(new InvalidBauteilException(enthärter, DitaTextFactory.TW_UeberfluessigerEnthaerter(vorgänger.Value.GetGlobalDisplayString(), enthärter.Merkmale.ZielWasserhärte.GetGlobalDisplayString())), MessageLevel.Warning));
                            }
                        }

                        // Applied even when no hardness came in, so the sections after a softener
                        // always get its target value.
                        vorgänger = enthärter.Merkmale.ZielWasserhärte;
                    }
                }
            }

            return messages.Values;
        }
    }
}
