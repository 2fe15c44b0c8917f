/*
 * Flags regulating valves on return lines whose attached circuits share no common shut-off valve
 * on their supply lines. Execute first maps each strand regulating valve found on a circuit's
 * return to every circuit containing it. It then maps each circuit to the sectioning shut-off
 * valves on its supply. Finally it intersects the shut-off sets of all circuits at a regulating
 * valve, and an empty intersection yields an information message covering their sections.
 * Generated components are ignored in both lookups.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung;

public class VerbraucherMitDerselbenReguliertechnikVerbundenValidierungsRegel : HeizungErgebnisValidierungsRegel
{
    public VerbraucherMitDerselbenReguliertechnikVerbundenValidierungsRegel()
        : base("Verbraucher-Leitungsführung-Validierung", "Verbraucher-Leitungsführung-Validierung")
    {
    }

    public override IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
    {
        var zuordnungStrangRegulierVentileKreise = new Dictionary<IHeizungsStrangRegulierVentil, IEnumerable<IHydraulischerKreis>>();
        foreach (var hydraulischerKreis in heizungsAuslegungsErgebnis.HydraulischeKreise)
        {
            // A valve that occurs twice in one circuit's return adds that circuit twice, which
            // does not change the later intersection.
            foreach (var strangRegulierVentil in this.TryGetBauteile<IHeizungsStrangRegulierVentil>(hydraulischerKreis.Rücklauf).ToArray())
            {
                if (!zuordnungStrangRegulierVentileKreise.ContainsKey(strangRegulierVentil))
                {
                    zuordnungStrangRegulierVentileKreise.Add(strangRegulierVentil, [hydraulischerKreis]);
                }
                else
                {
                    // Concat keeps the sequence lazy and chains one more circuit onto the existing
                    // entries.
                    zuordnungStrangRegulierVentileKreise[strangRegulierVentil] =
                        zuordnungStrangRegulierVentileKreise[strangRegulierVentil].Concat([hydraulischerKreis]);
                }
            }
        }

        var zuordnungKreisAbsperrVentile = new Dictionary<IHydraulischerKreis, IEnumerable<AbsperrVentilTeilstreckentrennend>>();
        foreach (var hydraulischerKreis in heizungsAuslegungsErgebnis.HydraulischeKreise)
        {
            var absperrVentile = this.TryGetBauteile<AbsperrVentilTeilstreckentrennend>(hydraulischerKreis.Vorlauf).ToArray();
            // The else branch is only taken when the circuit collection yields the same circuit
            // more than once, and it then appends that circuit's shut-off valves again.
            if (!zuordnungKreisAbsperrVentile.ContainsKey(hydraulischerKreis))
            {
                zuordnungKreisAbsperrVentile.Add(hydraulischerKreis, absperrVentile);
            }
            else
            {
                zuordnungKreisAbsperrVentile[hydraulischerKreis] = zuordnungKreisAbsperrVentile[hydraulischerKreis]
                    .Concat(absperrVentile);
            }
        }

        // Example: a valve R in circuits A {X, Y} and B {Y} leaves {Y}, so there is no message,
        // while B {Z} leaves an empty set and reports. A single circuit with no shut-off valve
        // also reports, because its own set is already empty.
        foreach (var strangRegulierventil in zuordnungStrangRegulierVentileKreise.Keys)
        {
            //Schnittmenge der AbsperrVentile aller HydraulischenKreise am StrangRegulierVentil
            AbsperrVentilTeilstreckentrennend[] intersect = null;
            var hydraulischeKreise = zuordnungStrangRegulierVentileKreise[strangRegulierventil].ToArray();
            foreach (var hydraulischerKreis in hydraulischeKreise)
            {
                // Cannot miss, because every circuit from the same collection was added in the
                // previous loop.
                var absperrVentile = zuordnungKreisAbsperrVentile[hydraulischerKreis];
                intersect = intersect == null ? absperrVentile.ToArray() : intersect.Intersect(absperrVentile).ToArray();
            }

            if (intersect != null && intersect.Length == 0)
            {
                // Distinct removes sections shared by several circuits, so each appears once in
                // the message.
                yield return MessageFactory.CreateMessage(new InvalidTeilstreckenException(hydraulischeKreise.SelectMany(k => k.Teilstrecken).Distinct(), DitaTextFactory.HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten()), MessageLevel.Information);
            }
        }
    }

    /// <summary>
    /// Leaves out generated components, so only components entered in the model count for the
    /// mapping.
    /// </summary>
    private IEnumerable<TBauteil> TryGetBauteile<TBauteil>(IEnumerable<Teilstrecke> teilstrecken)
        where TBauteil : class, IRohrnetzBauteil
    {
        return teilstrecken.SelectMany(ts => ts.Bauteile.Where(b => !b.IstGeneriertesBauteil).OfType<TBauteil>());
    }
}
