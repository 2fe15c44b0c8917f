/*
 * Builds a tree of hydraulic sections (HydraulischerAbschnitt) from a tree of supply areas
 * (VersorgungsBereich). ErkenneAbschnitte first rebuilds the area tree: an area whose return line
 * holds several balancing valves in series becomes a chain of nested areas with one valve each. It
 * then walks the rebuilt tree, where each area with a non-generated IHeizungsStrangRegulierVentil
 * in its return opens a new section under the current one, and every area is recorded in the
 * section that encloses it. Each section then gets one flow path per supplied circuit, widened by
 * any single-pipe circuits attached to its runs. Detection errors from the whole walk are thrown
 * together as one FatalServiceException.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Contracts.Auslegung;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Model;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Exceptions;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.HydraulischerAbschnitt
{
    public class HydraulischeAbschnitteErkennungsService
    {
        #region Methods

        /// <summary>
        /// The order matters: the split in the first step ensures that, in the usual case, no area
        /// reaches TryErkenneHydraulischenAbschnitt with more than one return valve, which that
        /// method would report as an internal error.
        /// </summary>
        internal HydraulischerAbschnitt ErkenneAbschnitte(VersorgungsBereich rootVersorgungsBereich,
            IReadOnlyDictionary<Teilstrecke, EinrohrKreisInfo> einrohrKreisInfos)
        {
            VersorgungsBereich ergänzterRootVersorgungsBereich = ErgänzeVersorgungsBereicheUmInReiheGeschalteteStranregulierventilBereiche(rootVersorgungsBereich);
            return CreateHydraulischeAbschnitte(ergänzterRootVersorgungsBereich, einrohrKreisInfos);
        }

        /// <summary>
        /// Works recursively and builds new area objects rather than attaching children to the
        /// input. The return line is scanned from its last teilstrecke to its first. For each valve
        /// except the last, the scanned return segments, together with the unassigned flow runs up
        /// to and including the next run carrying an AbsperrVentilTeilstreckentrennend, form one
        /// area nested in the previous one. For example, with flow [A,B,C,D] (shutoff on B) and
        /// return [R1,R2,R3] (valves on R1 and R3), the root is (A,B | R3) and its child is (C,D |
        /// R1,R2).
        /// </summary>
        private VersorgungsBereich ErgänzeVersorgungsBereicheUmInReiheGeschalteteStranregulierventilBereiche(VersorgungsBereich versorgungsBereich)
        {
            if (versorgungsBereich == null)
            {
                // A null child yields null, which the caller still passes to AddChild.
                return null;
            }

            VersorgungsBereich ergänzterRoot = null;
            VersorgungsBereich parent = versorgungsBereich;
            // Tracks the innermost area of the chain, which adopts the rebuilt children of the
            // input area.
            VersorgungsBereich versorgungsBereichMitAllenTeilstrecken = null;

            IHeizungsStrangRegulierVentil[] regulierVentile = TryGetBauteile<IHeizungsStrangRegulierVentil>(versorgungsBereich.RücklaufTeilstrecken).ToArray();

            if (regulierVentile.Length > 1)
            {
                // Reversed so the scan starts at the end of the return line; each area's return
                // list is reversed back to the original order when it is created.
                var rücklaufteilstreckenMitPartnersymbolFinal = Enumerable.Reverse(versorgungsBereich.RücklaufTeilstrecken.ToArray()).ToArray();
                var vorlaufTeilstreckenMitPartnersymbolFinal = versorgungsBereich.VorlaufTeilstrecken;

                int regulierVentilCounter = 0;

                var definitRücklaufTeilstreckenSchonZugewiesen = new List<FluidTeilstrecke>();
                var definitVorlaufTeilstreckenSchonZugewiesen = new List<FluidTeilstrecke>();

                // Collects the return segments passed since the previous valve, including the
                // current one; they form the return part of the next area.
                var temporärRücklaufTeilstreckenÜberprüft = new List<FluidTeilstrecke>();

                foreach (FluidTeilstrecke rücklaufTs in rücklaufteilstreckenMitPartnersymbolFinal)
                {
                    temporärRücklaufTeilstreckenÜberprüft.Add(rücklaufTs);

                    if (TryGetBauteile<IHeizungsStrangRegulierVentil>(new[] { rücklaufTs }).SingleOrDefault() == null)
                    {
                        continue;
                    }

                    IEnumerable<FluidTeilstrecke> definitiveVorlaufTeilstreckenMitPartnersymbol =
                        vorlaufTeilstreckenMitPartnersymbolFinal.ToArray()
                            .Except(definitVorlaufTeilstreckenSchonZugewiesen);

                    IEnumerable<FluidTeilstrecke> rücklaufteilstreckenMitPartnersymbol = rücklaufteilstreckenMitPartnersymbolFinal.Except(definitRücklaufTeilstreckenSchonZugewiesen);

                    // Once the last valve is reached, no further split is made: every flow and
                    // return segment not yet assigned goes into one innermost area, including
                    // return segments not yet scanned.
                    if (regulierVentilCounter == regulierVentile.Length - 1)
                    {
                        // letzter Bereich
                        versorgungsBereichMitAllenTeilstrecken =
                            new VersorgungsBereich(definitiveVorlaufTeilstreckenMitPartnersymbol,
                                Enumerable.Reverse(rücklaufteilstreckenMitPartnersymbol.ToArray()),
                                versorgungsBereich.VersorgteKreise);
                        parent.AddChild(versorgungsBereichMitAllenTeilstrecken);
                        break;
                    }

                    List<FluidTeilstrecke> definitiveVorlaufTeilstreckenAktuelles =
                        new List<FluidTeilstrecke>();

                    VersorgungsBereich versorgungsBereichMitPartnersymbolTeilstrecken;

                    // Claims unassigned flow runs in order and stops after the first one that
                    // carries a segment-separating shutoff valve, so each split area ends at its
                    // partner symbol.
                    foreach (FluidTeilstrecke teilstrecke in definitiveVorlaufTeilstreckenMitPartnersymbol)
                    {
                        definitVorlaufTeilstreckenSchonZugewiesen.Add(teilstrecke);
                        definitiveVorlaufTeilstreckenAktuelles.Add(teilstrecke);
                        if (TryGetBauteile<AbsperrVentilTeilstreckentrennend>(new[] { teilstrecke }).SingleOrDefault() != null)
                        {
                            break;
                        }
                    }

                    versorgungsBereichMitPartnersymbolTeilstrecken =
                        new VersorgungsBereich(definitiveVorlaufTeilstreckenAktuelles,
                            Enumerable.Reverse(temporärRücklaufTeilstreckenÜberprüft.ToArray()), versorgungsBereich.VersorgteKreise);

                    // The first area created becomes the new root; each later one is nested under
                    // the previous area, which yields a chain rather than siblings.
                    if (ergänzterRoot == null)
                    {
                        ergänzterRoot = versorgungsBereichMitPartnersymbolTeilstrecken;
                    }
                    else
                    {
                        parent.AddChild(versorgungsBereichMitPartnersymbolTeilstrecken);
                    }

                    parent = versorgungsBereichMitPartnersymbolTeilstrecken;
                    // Marks this area's return segments as assigned so that later Except calls
                    // leave them out.
                    definitRücklaufTeilstreckenSchonZugewiesen.AddRange(temporärRücklaufTeilstreckenÜberprüft);
                    temporärRücklaufTeilstreckenÜberprüft.Clear();
                    regulierVentilCounter++;
                }
            }
            else
            {
                // With zero or one valve the area is copied unchanged, so the recursion below
                // attaches children to the copy and not to the input.
                ergänzterRoot = new VersorgungsBereich(versorgungsBereich.VorlaufTeilstrecken, versorgungsBereich.RücklaufTeilstrecken, versorgungsBereich.VersorgteKreise);
                versorgungsBereichMitAllenTeilstrecken = ergänzterRoot;
            }


            foreach (VersorgungsBereich child in versorgungsBereich.Children)
            {
                // Children hang off the innermost area, so the circuits below a chain of valves
                // lie within every section of that chain.
                versorgungsBereichMitAllenTeilstrecken.AddChild(ErgänzeVersorgungsBereicheUmInReiheGeschalteteStranregulierventilBereiche(child));
            }

            return ergänzterRoot;
        }





        /// <summary>
        /// Returns null without error when the area tree is null.
        /// </summary>
        private HydraulischerAbschnitt CreateHydraulischeAbschnitte(VersorgungsBereich versorgungsBereich,
            IReadOnlyDictionary<Teilstrecke, EinrohrKreisInfo> einrohrKreisInfos)
        {
            #region Header

            var alleErkennungsFehler = new List<TalrovelException>();
            HydraulischerAbschnitt hydraulischerAbschnitt = null;

            #endregion

            if (versorgungsBereich != null)
            {
                // The root section has no valves, no partner teilstrecken and no parent; the true
                // flag treats it as hydraulically independent, and it serves as the anchor for all
                // detected sections.
                hydraulischerAbschnitt = new HydraulischerAbschnitt(versorgungsBereich.VersorgteKreise,
                    true, null, null, null, Enumerable.Empty<Teilstrecke>(), null, Enumerable.Empty<Teilstrecke>(), null);

                DurchlaufeVersorgungsBereiche(versorgungsBereich, hydraulischerAbschnitt, alleErkennungsFehler);

                // Flow paths are built even when errors were collected; the throw below still
                // follows, so in that case the result is never returned.
                BildeAbschnittsFließwege(hydraulischerAbschnitt, einrohrKreisInfos);
            }

            if (alleErkennungsFehler.Any())
            {
                // All collected errors are passed on together, so one run reports every faulty
                // area rather than only the first.
                throw new FatalServiceException(DitaTextFactory.HZ_HydraulischeAbschnitteErfassungsFehler().ConvertToDitaText(),
                    alleErkennungsFehler);
            }

            return hydraulischerAbschnitt;
        }

        private void BildeAbschnittsFließwege(HydraulischerAbschnitt hydraulischerAbschnitt,
            IReadOnlyDictionary<Teilstrecke, EinrohrKreisInfo> einrohrKreisInfos)
        {
            // Handles the root and every nested section the same way, each in isolation from the
            // others.
            foreach (HydraulischerAbschnitt abschnitt in new[] { hydraulischerAbschnitt }.Concat(hydraulischerAbschnitt.GetFlattenChildren()))
            {
                List<Teilstrecke> einrohrkreisTeilstrecken = new List<Teilstrecke>();
                Teilstrecke[] einrohrkreisBypassTeilstrecken = Array.Empty<Teilstrecke>();

                //suche nach einrohrkreisen im abschnitt
                Teilstrecke[] alleAbschnittsKreisTeilstrecken = abschnitt.GetTeilstrecken().ToArray();
                foreach (Teilstrecke abschnittTeilstrecke in alleAbschnittsKreisTeilstrecken)
                {
                    // A heating teilstrecke other than this one at this run's exit node marks the
                    // entry of a single-pipe circuit, and SingleOrDefault throws if there are
                    // several. The dictionary must then contain that teilstrecke, or the indexer
                    // below throws KeyNotFoundException.
                    var einrohrKreisTeilstrecke = abschnittTeilstrecke.GetAusgangsKnoten().Teilstrecken.Except(new[] { abschnittTeilstrecke }).SingleOrDefault(ts => ts.Medium == Medium.Heizung);
                    if (einrohrKreisTeilstrecke != null)
                    {
                        einrohrkreisTeilstrecken.AddRange(EinrohrKreisInfoService.GetAlleTeilstrecken(einrohrKreisInfos[einrohrKreisTeilstrecke]).Where(ts => ts.Medium == Medium.Heizung));
                        // Each match overwrites this array, so it holds only the bypass runs of
                        // the last single-pipe circuit found in the section.
                        einrohrkreisBypassTeilstrecken = EinrohrKreisInfoService.GetAlleBypassTeilstrecken(einrohrKreisInfos[einrohrKreisTeilstrecke]).ToArray();
                    }
                }

                alleAbschnittsKreisTeilstrecken = alleAbschnittsKreisTeilstrecken.Concat(einrohrkreisTeilstrecken).ToArray();

                foreach (IZirkulationsKreis kreis in abschnitt.VersorgteKreise)
                {
                    // This picks the nested section that supplies this circuit, or null if the
                    // circuit ends in this section. SingleOrDefault throws if two child sections
                    // supply the same circuit.
                    HydraulischerAbschnitt finalAbschnitt = abschnitt.Children.SingleOrDefault(a => a.VersorgteKreise.Contains(kreis));
                    Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices.AbschnittsFließweg fließweg = new AbschnittsFließweg(kreis, abschnitt, finalAbschnitt);

                    //Regulierende Bauteile setzen
                    Teilstrecke[] fließwegAbschnittTeilstreckenBypassTs = kreis.Teilstrecken.Intersect(alleAbschnittsKreisTeilstrecken).Concat(einrohrkreisBypassTeilstrecken).Distinct().ToArray();

                    foreach (Teilstrecke teilstrecke in fließwegAbschnittTeilstreckenBypassTs)
                    {
                        fließweg.AddTeilstrecke(teilstrecke);
                    }

                    // A second pass, so that every teilstrecke is already in the path before any
                    // regulating part is set.
                    foreach (Teilstrecke teilstrecke in fließwegAbschnittTeilstreckenBypassTs)
                    {
                        foreach (Einbauteil teilstrEinbauteil in teilstrecke.Einbauteile)
                        {
                            fließweg.SetzeRegulierendeBauteile(teilstrEinbauteil, teilstrecke);
                        }
                    }

                    // Contains relies on the equality of AbschnittsFließweg and keeps an equal
                    // path from being added twice.
                    if (!abschnitt.AbschnittsFließwege.Contains(fließweg))
                    {
                        abschnitt.AbschnittsFließwege.Add(fließweg);
                    }
                }
            }
        }

        /// <summary>
        /// A depth-first walk. A failing section start records its error and returns, so its whole
        /// subtree is left out of the result while sibling subtrees are still processed.
        /// </summary>
        private void DurchlaufeVersorgungsBereiche(VersorgungsBereich versorgungsBereich, HydraulischerAbschnitt parent, List<TalrovelException> erkannteFehler)
        {
            if (IsHydraulischerAbschnittBeginnenderBereich(versorgungsBereich))
            {
                var tryErkenneAbschnitt = TryErkenneHydraulischenAbschnitt(versorgungsBereich, parent);
                if (tryErkenneAbschnitt.Exception != null)
                {
                    erkannteFehler.Add(tryErkenneAbschnitt.Exception);
                    return;
                }

                parent?.AddChild(tryErkenneAbschnitt.HydraulischerAbschnitt);
                // The new section becomes the parent for this area and all its descendants until a
                // deeper area opens another section.
                parent = tryErkenneAbschnitt.HydraulischerAbschnitt;
            }
            // Runs after the parent switch, so an area that opens a section belongs to its own new
            // section and not to the enclosing one.
            parent?.VersorgungsBereiche.Add(versorgungsBereich);
            foreach (VersorgungsBereich childVersorgungsBereich in versorgungsBereich.Children)
            {
                DurchlaufeVersorgungsBereiche(childVersorgungsBereich, parent, erkannteFehler);
            }
        }
        /// <summary>
        /// Returns either an error or a section, never both. The caller only uses it for areas with
        /// at least one return valve, so regulierVentil is set in practice.
        /// </summary>
        private HydraulischerAbschnittErkennungsErgebnis TryErkenneHydraulischenAbschnitt(VersorgungsBereich eingangsVersorgungsBereich, HydraulischerAbschnitt parent)
        {
            //regulier ventile im rücklauf
            IHeizungsStrangRegulierVentil[] regulierVentile = TryGetBauteile<IHeizungsStrangRegulierVentil>(eingangsVersorgungsBereich.RücklaufTeilstrecken).ToArray();

            if (regulierVentile.Length > 1)
            {
                // Can still happen if the splitting step left several valves in one area.
                return new HydraulischerAbschnittErkennungsErgebnis(new InvalidHydraulischerAbschnittException(eingangsVersorgungsBereich.RücklaufTeilstrecken,
                DitaText.Create_Deprecated("Interner Fehler bei der Erfassung des hydraulischen Abschnitts (mehrere Strangregulierventile innerhalb eines Abschnitts).", null),
                null), null);
            }

            // Any non-generated differential pressure regulator in the return line marks the
            // section as hydraulically independent.
            bool hydraulischUnabhängigerAbschnittBeginnendesStrangRegulierVentil = IsHydraulischUnabhängigerAbschnittBeginnendesStrangRegulierVentilBereich(eingangsVersorgungsBereich);

            //absperrventile im hinlauf
            AbsperrVentilTeilstreckentrennend[] absperrVentile = TryGetBauteile<AbsperrVentilTeilstreckentrennend>(eingangsVersorgungsBereich.VorlaufTeilstrecken).ToArray();
            if (absperrVentile.Length > 1)
            {
                return new HydraulischerAbschnittErkennungsErgebnis(new InvalidHydraulischerAbschnittException(eingangsVersorgungsBereich.VorlaufTeilstrecken, DitaText.Create_Deprecated("Reihenschaltung von Partnersymbolen nicht erlaubt.", null),
                    null), null);
            }

            //Teilstrecke mit Regulierventil auswählen
            IHeizungsStrangRegulierVentil regulierVentil = regulierVentile.FirstOrDefault();
            // SingleOrDefault throws if the same valve object sits on more than one return
            // teilstrecke.
            FluidTeilstrecke regulierVentilTeilstrecke = regulierVentil != null ?
                eingangsVersorgungsBereich.RücklaufTeilstrecken.SingleOrDefault(ts => ts.Bauteile.Contains(regulierVentil)) : null;

            //absperrventile nach regulierventile
            var vorlaufTeilstreckenAufAbsperrVentile =
                eingangsVersorgungsBereich.RücklaufTeilstrecken.SkipWhile(teilstrecke => teilstrecke != regulierVentilTeilstrecke);

            AbsperrVentilTeilstreckentrennend absperrVentil = absperrVentile.FirstOrDefault();
            FluidTeilstrecke absperrVentilTeilstrecke = absperrVentil != null ?
                eingangsVersorgungsBereich.VorlaufTeilstrecken.SingleOrDefault(ts => ts.Bauteile.Contains(absperrVentil)) : null;

            // Flow runs from the shutoff run back to the first one, in reverse order; for example
            // [A,B,C,D] with the shutoff on C gives [C,B,A].
            var absperrVentileAufRegulierVentile = Enumerable.Reverse(eingangsVersorgungsBereich.VorlaufTeilstrecken.ToArray())
                .SkipWhile(teilstrecke => teilstrecke != absperrVentilTeilstrecke);

            // A valve without a partner shutoff is reported with an add quick fix. The lazy
            // sequences above are never read in this case.
            if (absperrVentile.Length == 0)
            {
                return new HydraulischerAbschnittErkennungsErgebnis(new InvalidBauteilExceptionWithAddQuickFix("ABSPERRUNGTRENNEND", regulierVentil, DitaTextFactory.FehlendesPartnersymbolRegulierventil()), null);
            }

            // Hydraulischer Abschnitt anlegen
            var hydraulischerAbschnitt = new HydraulischerAbschnitt(eingangsVersorgungsBereich.VersorgteKreise,
                hydraulischUnabhängigerAbschnittBeginnendesStrangRegulierVentil, regulierVentil, absperrVentil,
                regulierVentilTeilstrecke, vorlaufTeilstreckenAufAbsperrVentile, absperrVentilTeilstrecke, absperrVentileAufRegulierVentile, parent);

            return new HydraulischerAbschnittErkennungsErgebnis(null, hydraulischerAbschnitt);
        }

        /// <summary>
        /// True as soon as one DifferenzdruckRegler is found; the flag is stored on the section.
        /// </summary>
        private bool IsHydraulischUnabhängigerAbschnittBeginnendesStrangRegulierVentilBereich(
            VersorgungsBereich versorgungsBereich)
        {
            return TryGetBauteile<DifferenzdruckRegler>(versorgungsBereich.RücklaufTeilstrecken).Any();
        }

        /// <summary>
        /// A single non-generated valve anywhere in the return line is enough.
        /// </summary>
        private bool IsHydraulischerAbschnittBeginnenderBereich(VersorgungsBereich versorgungsBereich)
        {
            return TryGetBauteile<IHeizungsStrangRegulierVentil>(versorgungsBereich.RücklaufTeilstrecken).ToArray().Length != 0;
        }

        /// <summary>
        /// A null area gives the type default, and so does an area without a matching Einbauteil;
        /// otherwise it gives the first match.
        /// </summary>
        private TEinbauteil TryGetEinbauteil<TEinbauteil>(VersorgungsBereich versorgungsBereich)
        {
            return ((versorgungsBereich == null ? Array.Empty<TEinbauteil>() : versorgungsBereich.Einbauteile.OfType<TEinbauteil>().ToArray())).FirstOrDefault();
        }

        /// <summary>
        /// Lazily collects parts of the given type in teilstrecke order, skipping generated parts,
        /// so only parts placed by the user count for the checks above.
        /// </summary>
        private IEnumerable<TBauteil> TryGetBauteile<TBauteil>(IEnumerable<Teilstrecke> teilstrecken) where TBauteil : class, IRohrnetzBauteil
        {
            return teilstrecken.SelectMany(ts => ts.Bauteile.Where(b => b.IstGeneriertesBauteil == false).OfType<TBauteil>());
        }

        #endregion

        #region Types

        /// <summary>
        /// Carries either a detection error or the new section from
        /// TryErkenneHydraulischenAbschnitt, so the walk can collect errors without stopping.
        /// </summary>
        private class HydraulischerAbschnittErkennungsErgebnis
        {
            #region Constructors

            public HydraulischerAbschnittErkennungsErgebnis(TalrovelException exception,
                HydraulischerAbschnitt hydraulischerAbschnitt)
            {
                Exception = exception;
                HydraulischerAbschnitt = hydraulischerAbschnitt;
            }

            #endregion

            #region Properties

            internal HydraulischerAbschnitt HydraulischerAbschnitt { get; }
            internal TalrovelException Exception { get; }

            #endregion
        }

        #endregion
    }
}
