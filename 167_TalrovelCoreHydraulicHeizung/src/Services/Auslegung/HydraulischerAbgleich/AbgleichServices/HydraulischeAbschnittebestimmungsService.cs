/*
 * Splits each circulation circle of a hydraulic network into a transfer path and a path governed
 * by a strand regulating valve, then bundles these paths into hydraulic sections. The private pass
 * walks each circle's return line forward and its supply line backward; segments before the valve,
 * or before its partner shut-off on the supply side, go to the transfer path, and the segment
 * holding it and all later ones go to the valve path. The public method groups circles by valve id
 * and builds one section per valve plus one shared section for circles without a valve. It returns
 * only the sections that received paths.
 */
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices
{
    public class HydraulischeAbschnittebestimmungsService
    {
        /// <summary>
        /// Per-circle result of the split: two path objects built from the same circle, the valve
        /// found on the return line, if any, and its partner found on the supply line.
        /// </summary>
        public class ZirkulationsKreisMitAbschnittsInfo
        {
            public ZirkulationsKreisMitAbschnittsInfo()
            {
                StrangRegulierVentil = null;
            }
            public IZirkulationsKreis ZirkulationsKreis { get; set; }
            public AbschnittsFließweg ÜbergabeAbschnittsFließweg { get; set; }
            public AbschnittsFließweg RegulierVentilAbschnittsFließweg { get; set; }

            public IRohrnetzBauteil StrangRegulierVentil { get; set; }
            /// <summary>
            /// Grouping key for ErzeugeHydraulischeAbschnitte; an empty string means no valve was
            /// found, so all such circles fall into one group.
            /// </summary>
            public string StrangRegulierVentilId { get { return StrangRegulierVentil == null ? String.Empty : StrangRegulierVentil.ObjectId; } }
            public IRohrnetzBauteil PartnerSymbol { get; set; }
        }

        /// <summary>
        /// Returns one entry per circle, in the order of hydraulischesNetz.ZirkulationsKreise.
        /// </summary>
        private IEnumerable<ZirkulationsKreisMitAbschnittsInfo> ErzeugeZirkulationsKreiseMitAbschnittsInfos(Talrovel.Core.Hydraulic.Fluid.Contracts.IHydraulischesNetz hydraulischesNetz)
        {
            List<ZirkulationsKreisMitAbschnittsInfo> angereicherteKreise = new List<ZirkulationsKreisMitAbschnittsInfo>();
            foreach (IZirkulationsKreis zirkulationsKreis in hydraulischesNetz.ZirkulationsKreise)
            {
                ZirkulationsKreisMitAbschnittsInfo abschnittsInfo = new ZirkulationsKreisMitAbschnittsInfo();

                AbschnittsFließweg uebergabeAbschnitt = new AbschnittsFließweg(zirkulationsKreis);
                abschnittsInfo.ÜbergabeAbschnittsFließweg = uebergabeAbschnitt;

                AbschnittsFließweg regulierventilAbschnitt = new AbschnittsFließweg(zirkulationsKreis);
                abschnittsInfo.RegulierVentilAbschnittsFließweg = regulierventilAbschnitt;

                // Return-line segments are taken in stored order; the valve path starts at the
                // segment that holds the valve.
                foreach (FluidTeilstrecke fluidTeilstreckeR in zirkulationsKreis.Rücklauf)
                {
                    // Once the valve is found, later segments are not scanned, so their fittings
                    // are registered with neither path.
                    if (abschnittsInfo.StrangRegulierVentil == null)
                    {
                        foreach (Einbauteil einbauteil in fluidTeilstreckeR.Einbauteile)
                        {
                            // Fittings after the valve in the same segment are still scanned;
                            // non-valve ones go to the transfer path, and a second valve there
                            // would replace the first.
                            if (einbauteil is IHeizungsStrangRegulierVentil)
                            {
                                abschnittsInfo.StrangRegulierVentil = einbauteil;
                                regulierventilAbschnitt.SetzeRegulierendeBauteile(einbauteil, fluidTeilstreckeR);
                            }
                            else
                            {
                                uebergabeAbschnitt.SetzeRegulierendeBauteile(einbauteil, fluidTeilstreckeR);
                            }
                        }

                    }
                    // Checked after the scan, so the segment containing the valve already counts
                    // for the valve path.
                    if (abschnittsInfo.StrangRegulierVentil != null)
                    {
                        regulierventilAbschnitt.AddTeilstrecke(fluidTeilstreckeR);
                    }
                    else
                    {
                        uebergabeAbschnitt.AddTeilstrecke(fluidTeilstreckeR);
                    }
                }

                // Supply segments are walked from last to first. If the return line had no valve,
                // no partner can match, and the whole supply line stays with the transfer path.
                foreach (FluidTeilstrecke fluidTeilstreckeV in zirkulationsKreis.Vorlauf.Reverse())
                {
                    if (abschnittsInfo.PartnerSymbol == null)
                    {
                        foreach (Einbauteil einbauteil in fluidTeilstreckeV.Einbauteile)
                        {
                            // Shut-off valves that are not the partner of the found valve are
                            // registered with neither path.
                            if (einbauteil is AbsperrVentilTeilstreckentrennend)
                            {
                                // nur diese Ventile entsprechen den Ventilen, die von AbsperrVentilSymmetrischEinregulierend abgezogen werden können
                                // [BA99967] --> [BA102465]
                                var erwarteterVentil = abschnittsInfo.StrangRegulierVentil as IHeizungsStrangRegulierVentil;
                                if (erwarteterVentil != null && erwarteterVentil.PartnerSymbol == einbauteil)
                                {
                                    abschnittsInfo.PartnerSymbol = einbauteil;
                                    regulierventilAbschnitt.SetzeRegulierendeBauteile(einbauteil, fluidTeilstreckeV);
                                }
                            }
                            else
                            {
                                uebergabeAbschnitt.SetzeRegulierendeBauteile(einbauteil, fluidTeilstreckeV);
                            }
                        }
                    }
                    // As on the return side, the segment holding the partner and every segment
                    // after it in this reversed walk go to the valve path.
                    if (abschnittsInfo.PartnerSymbol != null)
                    {
                        regulierventilAbschnitt.AddTeilstrecke(fluidTeilstreckeV);
                    }
                    else
                    {
                        uebergabeAbschnitt.AddTeilstrecke(fluidTeilstreckeV);
                    }
                }
                angereicherteKreise.Add(abschnittsInfo);
            }
            return angereicherteKreise;
        }

        /// <summary>
        /// The out parameter receives the shared section for circles without a valve, which also
        /// gathers one valve path per valve; it is created even when empty but is then left out of
        /// the returned list. Example: circles A and B share valve V1 and C has none, giving groups
        /// "V1" {A, B} and "" {C}; section S1 gets the transfer paths of A and B, A's valve path is
        /// linked to S1 and added to the shared section together with C's transfer path, and the
        /// result is [S1, shared].
        /// </summary>
        public IEnumerable<HydraulischerAbschnitt> ErzeugeHydraulischeAbschnitte(IHydraulischesNetz hydraulischesNetz, out HydraulischerAbschnitt hydraulischerAbschnittNichtAnStrangRegulierVentil)
        {
            IEnumerable<ZirkulationsKreisMitAbschnittsInfo> angereicherteKreise = ErzeugeZirkulationsKreiseMitAbschnittsInfos(hydraulischesNetz);
            List<HydraulischerAbschnitt> hydraulischeAbschnitte = new List<HydraulischerAbschnitt>();

            // Alle Abschnitte, die dasselbe StrangRegulierVentil haben, werden zum gleichem hydraulischenAbschnitt zugeordnet
            IEnumerable<IGrouping<string, ZirkulationsKreisMitAbschnittsInfo>> zusammengefasste = angereicherteKreise.GroupBy(z => z.StrangRegulierVentilId);

            hydraulischerAbschnittNichtAnStrangRegulierVentil = new HydraulischerAbschnitt(hydraulischesNetz, false);
            foreach (var zuGruppierendeKreise in zusammengefasste)
            {
                // Created for every group, including the one with an empty key, where it stays
                // empty and is dropped at the Any check below.
                HydraulischerAbschnitt hydraulischerAbschnittAnStrangRegulierVentil = new HydraulischerAbschnitt(hydraulischesNetz, true);

                // Only the first circle of a valve group supplies the valve path, so each valve
                // adds one path to the shared section.
                bool erstesMal = true;
                foreach (ZirkulationsKreisMitAbschnittsInfo zkreis in zuGruppierendeKreise)
                {
                    bool atRegulierventil = zkreis.StrangRegulierVentilId != String.Empty;
                    if (erstesMal)
                    {
                        erstesMal = false;
                        if (atRegulierventil)
                        {
                            // die regulierbaren Bauteile am RegulierVentilAbschnittsFließweg werden zugeordnet
                            // die Teilstrecken gehören zu diesem Abschnitt, werden aber beim Erstellen der hydraulischen Knoten zugeordnet
                            var regulierVentilAbschnittsFließweg = zkreis.RegulierVentilAbschnittsFließweg;
                            regulierVentilAbschnittsFließweg.VerknüpfterÜbergabeKreis = hydraulischerAbschnittAnStrangRegulierVentil;

                            hydraulischerAbschnittNichtAnStrangRegulierVentil.AbschnittsFließwege.Add(regulierVentilAbschnittsFließweg);
                        }
                    }
                    if (atRegulierventil)
                    {
                        // die Teilstrecken gehören zu diesem Abschnitt, werden aber beim Erstellen der hydraulischen Knoten zugeordnet
                        hydraulischerAbschnittAnStrangRegulierVentil.AbschnittsFließwege.Add(zkreis.ÜbergabeAbschnittsFließweg);
                    }
                    else
                    {
                        var uebergabeAbschnitt = zkreis.ÜbergabeAbschnittsFließweg;
                        // Cleared because these paths belong to no valve section.
                        uebergabeAbschnitt.VerknüpfterÜbergabeKreis = null;

                        hydraulischerAbschnittNichtAnStrangRegulierVentil.AbschnittsFließwege.Add(uebergabeAbschnitt);
                    }
                }

                if (hydraulischerAbschnittAnStrangRegulierVentil.AbschnittsFließwege.Any())
                {
                    hydraulischeAbschnitte.Add(hydraulischerAbschnittAnStrangRegulierVentil);
                }
            }
            // Appended after all valve sections, so it is always last when present.
            if (hydraulischerAbschnittNichtAnStrangRegulierVentil.AbschnittsFließwege.Any())
            {
                hydraulischeAbschnitte.Add(hydraulischerAbschnittNichtAnStrangRegulierVentil);
            }

            return hydraulischeAbschnitte;
        }
    }
}
