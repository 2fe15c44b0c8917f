/*
 * Derives per-section design flags for wastewater sections from the flow paths passed in:
 * ventilation, position outside buildings, incoming lifting units and ventilation through an open
 * manhole. Each public method walks the paths, mostly in flow direction, and writes into the
 * result object from AuslegungsFall.GetAbwasserDaten(). Because sections can belong to several
 * paths, a shared section collects writes from every path. The lifting-unit and open-manhole
 * methods first reset their field on every distinct section of the non-air paths. This keeps
 * earlier runs from leaking into the new result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using static Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Schächte.MischSchacht;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken
{
    public class AbwasserTeilstreckenEigenschaftErmittlungsRegel
    {
        #region Belüftet 

        /// <summary>
        /// Only ever sets IstBelüftet to true and never clears it. Cast throws InvalidCastException
        /// if a matching section is not an AbwasserTeilstrecke. Distinct writes each shared section
        /// once.
        /// </summary>
        public void ErmittleBelüfteteTeilstrecken(IEnumerable<IFließweg> lüftungsFließwege)
        {
            // alle Fließwege mit Medium abw
            foreach (var teilstrecke in lüftungsFließwege
                .SelectMany(fw => fw.Teilstrecken.Where(ts => ts.Medium.IstAbwasserSammelMedium()))
                .Cast<AbwasserTeilstrecke>()
                .Distinct())
            {
                AbwasserTeilstreckenErgebnis abwasserTeilstreckenDaten = teilstrecke.AuslegungsFall.GetAbwasserDaten();
                abwasserTeilstreckenDaten.IstBelüftet = true;
            }
        }

        /// <summary>
        /// Each path must have at least one section, because First throws InvalidOperationException
        /// on an empty sequence. The first section in flow direction decides whether the whole path
        /// is handled at all.
        /// </summary>
        public void SetzeFließwegeVonAnschlussteilenAufBelüftet(IEnumerable<IAbwasserFließweg> fließwege)
        {
            foreach (var fließweg in fließwege)
            {
                var teilstrecken = fließweg.TeilstreckenInFließrichtung().ToArray();

                // beim Anschlussteil anfangen und alle Fließwege danach bis zum Schmutzwasseranschluss auf belüftet setzen
                bool anschlussGefunden =
                    teilstrecken.First().Bauteile.OfType<AnschlussteilAw>().Any();
                if (anschlussGefunden)
                {
                    foreach (var teilstrecke in teilstrecken)
                    {
                        // This check uses the drawn type, not TeilstreckenTyp. The Kanalanschluss
                        // section and every section after it keep whatever flag they already had.
                        if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Kanalanschluss)
                        {
                            break; // erster Fließweg ist der Schmutzwasseranschluss und darf diesen nicht mehr belüften 
                        }

                        teilstrecke.AuslegungsFall.GetAbwasserDaten().IstBelüftet = true;
                    }
                }
            }
        }

        #endregion

        #region IstAußerhalbVonGebäuden

        public void ErmittleTeilstreckenAußerhalbVonGebäuden(IEnumerable<IAbwasserFließweg> abwasserFließwege)
        {
            foreach (var fließweg in abwasserFließwege)
            {
                ErmittleTeilstreckenAußerhalbVonGebäuden(fließweg);
            }
        }

        /// <summary>
        /// Walks each non-air path and flips a running value at every section that holds an
        /// AbwasserHausdurchführung, writing that value into IstAußerhalbVonGebäuden. For a
        /// ventilatable medium with sections A, B (lead-through), C in flow direction, A and B get
        /// false and C gets true. For any other medium, the start value is true and B flips before
        /// it is written, so A gets true while B and C get false.
        /// </summary>
        private void ErmittleTeilstreckenAußerhalbVonGebäuden(IAbwasserFließweg fließweg)
        {
            // Kette beginnen wenn die erste Teilstrecke (bei Schmutz(-Misch)wasser) eine Hausdurchführung besitzt 
            if (fließweg.Medium == Medium.Luft) return;

            //  ausgehend von der 1. Teilstrecke: 
            //      die außerhalb von Gebäuden liegen


            bool imGebäude = fließweg.Medium.IstBelüftbaresAbwasserMedium() == false;
            // erste never changes inside the loop. It only selects whether a lead-through section
            // receives the value after flipping (true) or before flipping (false).
            bool erste = imGebäude;

            // Non-ventilatable media use the stored section order; the others use flow direction.
            foreach (AbwasserTeilstrecke teilstrecke in imGebäude ? fließweg.Teilstrecken : fließweg.TeilstreckenInFließrichtung())
            {
                bool enthälstHausdurchführung = teilstrecke.Bauteile.OfType<AbwasserHausdurchführung>().Any();

                if (enthälstHausdurchführung && erste)
                {
                    imGebäude = !imGebäude;
                }
                teilstrecke.AuslegungsFall.GetAbwasserDaten().IstAußerhalbVonGebäuden = imGebäude;
                if (enthälstHausdurchführung && !erste)
                {
                    imGebäude = !imGebäude;
                }
            }
        }

        #endregion

        #region Hebeanlagenerkennung      

        /// <summary>
        /// Clearing first lets a section shared by several paths gather units from all of them. The
        /// Contains checks below prevent duplicates.
        /// </summary>
        public void ErmittleEingehendeHebeAnlagen(IEnumerable<IAbwasserFließweg> abwasserFließwege)
        {
            var fließwege = abwasserFließwege
                .Where(fw => fw.Medium != Medium.Luft).ToArray();

            // Teilstrecken-Liste zurücksetzen
            foreach (AbwasserTeilstrecke ts in fließwege.SelectMany(fw => fw.Teilstrecken).Distinct())
            {
                ts.AuslegungsFall.GetAbwasserDaten().EingehendeHebeAnlagen.Clear();
            }

            foreach (IAbwasserFließweg fließweg in fließwege)
            {
                ErmittleEingehendeHebeAnlagen(fließweg);
            }
        }

        /// <summary>
        /// hebeAnlageAnfang carries the most recently seen unit down the path. Each following
        /// section gets that unit, and a section holding a new unit still gets the previous one.
        /// Example: S1, S2 with H1 (a part with pump flow 2 l/s), S3, S4 with H2, S5. S1 gets
        /// nothing; S2, S3 and S4 get H1; S5 gets H2. If H1 is an AbwasserHebeAnlageBase, S2 gets
        /// nothing instead.
        /// </summary>
        private void ErmittleEingehendeHebeAnlagen(IAbwasserFließweg fließweg)
        {
            IHatHebeAnlagenVolumenstrom hebeAnlageAnfang = null;

            foreach (AbwasserTeilstrecke teilstrecke in fließweg.TeilstreckenInFließrichtung())
            {
                Teilstrecke ts = teilstrecke;

                // hat die Teilstrecke Hebeanlagenbauteil(e) ?
                IHatHebeAnlagenVolumenstrom hebeAnlageEnde = ts.Bauteile.OfType<IHatHebeAnlagenVolumenstrom>().LastOrDefault();
                if (hebeAnlageEnde != null)
                {
                    if (!(hebeAnlageEnde is AbwasserHebeAnlageBase)) // keine Hebeanlage im Sinne der Eingehenden Hebeanlagen-Ermittlung
                    {
                        // Parts that are not AbwasserHebeAnlageBase count only with a pump flow
                        // above zero. A missing or zero flow makes the section behave as if it had
                        // no unit.
                        if (!hebeAnlageEnde.PumpenVolumenstrom.HasValue || // nicht alle Hebeanlagen haben einen Pumpenvolumenstrom. Dann wird dieser ohne Diagnosebezug auf 0 gesetzt. 
                            hebeAnlageEnde.PumpenVolumenstrom.Value <= Volumenstrom.Zero) // nur Hebeanlagen mit Ausgabe eines Volumenstromes sind überhaupt zu beachten (s.u. Kommentar)
                        {
                            hebeAnlageEnde = null;
                        }
                    }
                }

                AbwasserTeilstreckenErgebnis abwasserTeilstreckenDaten = ts.AuslegungsFall.GetAbwasserDaten();

                if (hebeAnlageAnfang != null)
                {
                    // speichere Hebeanlage, die eingehend von vorne ist
                    if (!abwasserTeilstreckenDaten.EingehendeHebeAnlagen.Contains(hebeAnlageAnfang))
                    {
                        abwasserTeilstreckenDaten.EingehendeHebeAnlagen.Add(hebeAnlageAnfang);
                    }
                }

                else if (hebeAnlageEnde != null && // letzte HA ist eine HA im Sinne der Eingehenden HA-Ermittlung...
                         !(hebeAnlageEnde is AbwasserHebeAnlageBase))
                {
                    if (!abwasserTeilstreckenDaten.EingehendeHebeAnlagen.Contains(hebeAnlageEnde))
                    {
                        // ... und ist eingehend von hinten 
                        abwasserTeilstreckenDaten.EingehendeHebeAnlagen.Add(hebeAnlageEnde);
                    }
                }

                if (hebeAnlageEnde != null)
                {
                    // merk dir das letztes Hebeanlagenbauteil 
                    hebeAnlageAnfang = hebeAnlageEnde;
                }
            }
        }

        #endregion     

        #region Belüftete Teilstrecken durch offenen Schacht


        /// <summary>
        /// After the reset, a section is true if any path marks it, so a later path can never clear
        /// an earlier result.
        /// </summary>
        public void ErmittleDurchOffenenSchachtBelüfteteMischwasserGrundleitungen(IEnumerable<IAbwasserFließweg> abwasserFließwege)
        {
            var fließwege = abwasserFließwege
                .Where(fw => fw.Medium != Medium.Luft).ToArray();

            // Teilstrecken-Liste zurücksetzen
            foreach (AbwasserTeilstrecke ts in fließwege.SelectMany(fw => fw.Teilstrecken).Distinct())
            {
                ts.AuslegungsFall.GetAbwasserDaten().WirdBelüftetDurchOffenenSchacht = false;
            }

            foreach (IAbwasserFließweg fließweg in fließwege)
            {
                ErmittleDurchOffenenSchachtBelüfteteMischwasserGrundleitungen(fließweg);
            }
        }

        /// <summary>
        /// offenerSchachtGeschachtelt is switched on by a mixed-water ground or sewer section with
        /// an open MischSchachtSegmentMw, or by a mixed-water collector with an open Schacht.
        /// Example: a collector with an open shaft, then a ground line, then a sewer line marks
        /// both lines but not the collector.
        /// </summary>
        private void ErmittleDurchOffenenSchachtBelüfteteMischwasserGrundleitungen(IAbwasserFließweg fließweg)
        {
            bool offenerSchachtGeschachtelt = false;

            foreach (AbwasserTeilstrecke ts in fließweg.TeilstreckenInFließrichtung())
            {
                AbwasserTeilstreckenErgebnis abwasserTeilstreckenDaten = ts.AuslegungsFall.GetAbwasserDaten();

                bool isMischwasserGrund = IstMischwasserGrundOderKanalLeitung(ts);

                // Setting the state here, before the write below, also marks the section that
                // holds the open segment.
                if (isMischwasserGrund)
                {
                    var mischSchachtSegmentMw = ts.Einbauteile.OfType<MischSchachtSegmentMw>().FirstOrDefault();
                    bool istMischwasserSegmentOffenerSchacht = mischSchachtSegmentMw?.IstOffenerSchacht ?? false;
                    if (istMischwasserSegmentOffenerSchacht)
                    {
                        offenerSchachtGeschachtelt = true;
                    }
                }

                if (offenerSchachtGeschachtelt && isMischwasserGrund)
                {
                    abwasserTeilstreckenDaten.WirdBelüftetDurchOffenenSchacht = true;
                }

                // wenn die Teilstrecke für Mischwasser einen Schacht hat, dann ist offenerSchacht true, ansonsten zurücksetzen

                if (ts.Medium == Medium.Mischwasser &&
                    ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelleitung)
                {
                    var schachtAufTeilstrecke = ts.Einbauteile.OfType<Schacht>().FirstOrDefault();
                    // A missing Schacht counts as closed.
                    if (schachtAufTeilstrecke?.Merkmale.IstOffenerSchacht ?? false)
                    {
                        offenerSchachtGeschachtelt = true;
                    }
                    else
                    {
                        offenerSchachtGeschachtelt = false;
                    }
                }

                else if (!isMischwasserGrund)
                {
                    offenerSchachtGeschachtelt = false;
                }
            }

        }

        private bool IstMischwasserGrundOderKanalLeitung(Teilstrecke teilstrecke)
        {
            if (teilstrecke.Medium == Medium.Mischwasser &&
                (teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Grundleitung ||
                    teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Kanal))
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
