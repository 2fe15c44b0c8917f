/*
 * Upgrades stored wastewater options to the current structure by rebuilding them as new immutable
 * instances, keeping every value that does not need a correction. Execute copies all top-level
 * options and sends only the dimensioning options through the correction chain. That chain handles
 * the section-type options, the wastewater section options and the rain options independently.
 * Each of them either replaces a stale set wholesale with factory or default values, or appends
 * default entries for media that are missing. The passed instance is never changed; a fresh object
 * tree is returned.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Optionen
{
    /// <summary>
    ///     Service zur Prüfung und Korrektur der Optionen.
    /// </summary>
    public static class AbwasserOptionenKorrekturService
    {
        /// <summary>
        ///     Ersetzt veraltete Optionen in der übergebenen Instanz <see cref="AbwasserOptionen" />.<br />
        ///     In diesem Fall wird eine neue Instanz erstellt, die die veralteten Optionen ersetzt.
        /// </summary>
        /// <param name="abwasserOptionen">Die zu prüfende <see cref="AbwasserOptionen" />-Instanz.</param>
        public static AbwasserOptionen Execute(AbwasserOptionen abwasserOptionen) =>
            new AbwasserOptionen(abwasserOptionen.CapturingOptions,
                                 KorrigiereDimensioningOptions(abwasserOptionen.DimensioningOptions),
                                 abwasserOptionen.BauteilEigenschaftenOptions,
                                 abwasserOptionen.AbwasserMaterialOptionen,
                                 abwasserOptionen.HerstellerId,
                                 abwasserOptionen.OptionenSindKonfiguriert,
                                 abwasserOptionen.ExpertenOptionenAktiv,
                                 abwasserOptionen.SymbolToProduktfolgeMappings,
                                 abwasserOptionen.AusgeblendeteRohre,
                                 abwasserOptionen.VerlegeArten
            );

        /// <summary>
        ///     Korrigiert die alten DimensioningOptions, indem die veralteten Optionen durch neue ersetzt werden.
        /// </summary>
        /// <param name="dimensioningOptions">Die alten DimensioningOptions.</param>
        private static AbwasserDimensioningOptions KorrigiereDimensioningOptions(
            AbwasserDimensioningOptions dimensioningOptions)
        {
            // Only four parts are corrected here: the section-type options, the rain options and
            // the wastewater section options each go through their own correction, and a null
            // Gleichzeitigkeiten list falls back to the defaults. Every other setting is passed
            // through as-is, so the argument order must match the constructor exactly.
            return new AbwasserDimensioningOptions(
                KorrigiereTeilstreckenTypSpezifischeOptionen(dimensioningOptions.TeilstreckenTypSpezifischeOptionen),
                dimensioningOptions.Gleichzeitigkeiten ?? AbwasserOptionenDefaults.DefaultGleichzeitigkeiten,
                dimensioningOptions.DefaultGleichzeitigkeitsId,
                dimensioningOptions.HebeAnlagenGleichzeitigkeitNachNorm,
                dimensioningOptions.DefaultAbflussbeiwertId,
                KorrigiereRegenwasserOptionen(dimensioningOptions.RegenwasserOptionen),
                KorrigiereAbwasserTeilstreckenOptionen(dimensioningOptions.AbwasserTeilstreckenOptionen),
                dimensioningOptions.NutzungsArtenFaktor,
                dimensioningOptions.MinimalerFüllungsgrad,
                dimensioningOptions.MaxDruckUnterschreitung,
                dimensioningOptions.MaxDruckÜberschreitung,
                dimensioningOptions.PositiverRestdruckUngünstigstenFließweg,
                dimensioningOptions.DimensionierungLoggen,
                dimensioningOptions.AnlaufBedingungAlsRohrFilter,
                dimensioningOptions.AnlaufBedingungDurchSimulation,
                dimensioningOptions.RohrverjüngungInEinzelanschluss
            );
        }

        /// <summary>
        ///     Korrigiert die alten TeilstreckenTypSpezifischenOptions, indem neue hinzugefügt werden, sollten diese noch nicht
        ///     vorhanden sein.
        /// </summary>
        /// <param name="teilstreckenTypSpezifischeOptionen">Die alten TeilstreckenTypSpezifischenOptions.</param>
        private static TeilstreckenTypSpezifischeOptionen KorrigiereTeilstreckenTypSpezifischeOptionen(
            TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen)
        {
            // The whole set is rebuilt when any of these holds: rain entries exist but either the
            // rain Vorschaltrohr or the rain Schwimmer is absent; no Einzelanschlussleitung or no
            // Vorschaltrohr exists for any medium; the Sammelleitung is missing for Schmutzwasser
            // or Grauwasser; or a Sammelleitung for Schwarzwasser is present. For example, a set
            // with rain entries but no rain Schwimmer loses all its entries and gets the factory
            // result for every medium of the trade. Otherwise the else branch only appends whole
            // media that are entirely absent.
            if ((teilstreckenTypSpezifischeOptionen.TeilstreckenTypen.FirstOrDefault(m =>
                     m.Medium == Medium.Regenwasser) is not null
                 && (teilstreckenTypSpezifischeOptionen.TeilstreckenTypen.FirstOrDefault(m =>
                         m.TeilstreckenTypAsString ==
                         ((TeilstreckenTyp)TeilstreckenTyp.Abwasser.AbwasserVorschaltrohr).ToFullString() &&
                         m.Medium == Medium.Regenwasser) is null
                     || teilstreckenTypSpezifischeOptionen.TeilstreckenTypen.FirstOrDefault(m =>
                         m.TeilstreckenTypAsString ==
                         ((TeilstreckenTyp)TeilstreckenTyp.Abwasser.AbwasserSchwimmer).ToFullString() &&
                         m.Medium == Medium.Regenwasser) is null))
                || teilstreckenTypSpezifischeOptionen.TeilstreckenTypen.FirstOrDefault(m =>
                    m.TeilstreckenTypAsString ==
                    ((TeilstreckenTyp)TeilstreckenTyp.Abwasser.AbwasserEinzelanschlussleitung).ToFullString()) is null
                || teilstreckenTypSpezifischeOptionen.TeilstreckenTypen.FirstOrDefault(m =>
                    m.TeilstreckenTypAsString ==
                    ((TeilstreckenTyp)TeilstreckenTyp.Abwasser.AbwasserVorschaltrohr).ToFullString()) is null
                || teilstreckenTypSpezifischeOptionen.TeilstreckenTypen.FirstOrDefault(m =>
                    m.TeilstreckenTypAsString ==
                    ((TeilstreckenTyp)TeilstreckenTyp.Abwasser.AbwasserSammelleitung).ToFullString() &&
                    m.Medium == Medium.Schmutzwasser) is null
                || teilstreckenTypSpezifischeOptionen.TeilstreckenTypen.FirstOrDefault(m =>
                    m.TeilstreckenTypAsString ==
                    ((TeilstreckenTyp)TeilstreckenTyp.Abwasser.AbwasserSammelleitung).ToFullString() &&
                    m.Medium == Medium.Grauwasser) is null
                || teilstreckenTypSpezifischeOptionen.TeilstreckenTypen.FirstOrDefault(m =>
                    m.TeilstreckenTypAsString ==
                    ((TeilstreckenTyp)TeilstreckenTyp.Abwasser.AbwasserSammelleitung).ToFullString() &&
                    m.Medium == Medium.Schwarzwasser) is not null
            )
                teilstreckenTypSpezifischeOptionen =
                    TeilstreckenOptionenFactory.CreateOptions(AbwasserGewerk.Gewerk.Medien.ToArray(),
                        typeof(TeilstreckenTyp.Abwasser));
            else
            {
                // Mischwasser
                TryAddTeilstreckenTypSpezifischeOptionen(Medium.Mischwasser, ref teilstreckenTypSpezifischeOptionen);

                // Regenwasser
                TryAddTeilstreckenTypSpezifischeOptionen(Medium.Regenwasser, ref teilstreckenTypSpezifischeOptionen);

                // Saugwasser
                TryAddTeilstreckenTypSpezifischeOptionen(Medium.Saugwasser, ref teilstreckenTypSpezifischeOptionen);

                // Sickerwasser
                TryAddTeilstreckenTypSpezifischeOptionen(Medium.Sickerwasser, ref teilstreckenTypSpezifischeOptionen);
            }

            // When every medium in the else branch was already present, this is the same instance
            // that was passed in; otherwise it is a newly built one.
            return teilstreckenTypSpezifischeOptionen;
        }

        /// <summary>
        ///     Versucht die TeilstreckenTypSpezifischenOptions für das gegebene Medium hinzuzufügen.
        ///     Wird true zurückgegeben, so war das Medium noch nicht vorhanden.
        /// </summary>
        /// <param name="medium">Das hinzuzufügende Medium.</param>
        /// <param name="teilstreckenTypSpezifischeOptionen">Die TeilstreckenTypSpezifischenOptions.</param>
        private static bool TryAddTeilstreckenTypSpezifischeOptionen(Medium medium,
            ref TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen)
        {
            // Presence is tested per medium only: if a single entry for the medium exists, nothing
            // is added, even if other section types for that medium are missing. Because the
            // parameter is passed by ref, each call in the caller's chain sees the entries
            // appended by the previous one.
            if (teilstreckenTypSpezifischeOptionen.TeilstreckenTypen.FirstOrDefault(m => m.Medium == medium) is null)
            {
                // The factory is asked for the defaults of just this one medium, so the entries of
                // the other media are left untouched.
                var defaultOptions = TeilstreckenOptionenFactory.CreateOptions(new[] { medium },
                    typeof(TeilstreckenTyp.Abwasser));
                // New entries are appended after the existing ones, and the existing DämmNormId is
                // carried over into the new instance.
                teilstreckenTypSpezifischeOptionen = new TeilstreckenTypSpezifischeOptionen(
                    teilstreckenTypSpezifischeOptionen.TeilstreckenTypen.Concat(defaultOptions.TeilstreckenTypen)
                        .ToArray(), teilstreckenTypSpezifischeOptionen.DämmNormId);
                // The caller ignores this result; the effect comes only from the ref assignment.
                return true;
            }

            // The options stay untouched here, so the caller keeps its current reference.
            return false;
        }

        /// <summary>
        ///     Korrigiert die alten AbwasserTeilstreckenOptionen, indem neue hinzugefügt werden, sollten diese noch nicht
        ///     vorhanden sein.
        /// </summary>
        /// <param name="optionen">Die alten AbwasserTeilstreckenOptionen.</param>
        private static AbwasserTeilstreckenOptionen KorrigiereAbwasserTeilstreckenOptionen(
            AbwasserTeilstreckenOptionen optionen)
        {
            // A null list, or a list holding a ventilated Kanal entry for Schmutzwasser, is
            // treated as stale and replaced entirely by the defaults. Any other list keeps its
            // entries and only gets the missing media Mischwasser, Regenwasser and Saugwasser;
            // Sickerwasser is not added here, unlike in the section-type correction.
            if (optionen.AbwasserTeilstreckeOptionen is null ||
                optionen.AbwasserTeilstreckeOptionen.FirstOrDefault(m =>
                    m.TeilstreckenTyp.TeilstreckenTyp == TeilstreckenTyp.Abwasser.AbwasserKanal &&
                    m.TeilstreckenTyp.IsBelüftet == true && m.TeilstreckenTyp.Medium ==
                    Medium.Schmutzwasser) is not null)
                optionen = AbwasserOptionenDefaults.CreateAbwasserTeilstreckenOptionen();
            else
            {
                // Mischwasser
                TryAddAbwasserTeilstreckenOptionen(Medium.Mischwasser, ref optionen);

                // Regenwasser
                TryAddAbwasserTeilstreckenOptionen(Medium.Regenwasser, ref optionen);

                // Saugwasser
                TryAddAbwasserTeilstreckenOptionen(Medium.Saugwasser, ref optionen);
            }

            // This is either the defaults, the passed instance, or a new instance with appended
            // media.
            return optionen;
        }

        /// <summary>
        ///     Versucht die AbwasserTeilstreckenOptionen für das gegebene Medium hinzuzufügen.
        ///     Wird true zurückgegeben, so war das Medium noch nicht vorhanden.
        /// </summary>
        /// <param name="medium">Das hinzuzufügende Medium.</param>
        /// <param name="optionen">Die AbwasserTeilstreckenOptionen.</param>
        private static bool TryAddAbwasserTeilstreckenOptionen(Medium medium,
            ref AbwasserTeilstreckenOptionen optionen)
        {
            // As with the section-type options, one entry of the medium is enough to skip the
            // addition. The null case of the list is excluded earlier by the caller's first check.
            if (optionen.AbwasserTeilstreckeOptionen.FirstOrDefault(m => m.TeilstreckenTyp.Medium == medium) is null)
            {
                // The calculation-per-standard list is reused as-is unless the medium is missing
                // from it.
                var mediumNachDinBerechnen = optionen.MediumNachDinBerechnen;
                // The medium is appended with false only when it is absent, so an existing setting
                // for it is kept and no duplicate entry is created.
                if (optionen.MediumNachDinBerechnen.FirstOrDefault(m => m.Medium == medium) is null)
                    mediumNachDinBerechnen = mediumNachDinBerechnen.Concat(
                        new[] { new MediumNachDinOption(medium, false) }).ToArray();

                // These defaults cover only the given medium and are appended after the existing
                // section options.
                var defaultOptionen =
                    AbwasserOptionenDefaults.CreateDefaultAbwasserTeilstreckeOptionen(medium);
                // The three scalar settings are copied from the old instance; only the two lists
                // change.
                optionen = new AbwasserTeilstreckenOptionen(
                    optionen.AbwasserTeilstreckeOptionen.Concat(defaultOptionen).ToArray(), mediumNachDinBerechnen,
                    optionen.MinimalerFüllungsgrad, optionen.GefälleAusZeichnung, optionen.FrostfreieTiefe);
                // The caller ignores this result; the change reaches it through the ref parameter.
                return true;
            }

            // Nothing was missing, so the options reference is left as it was.
            return false;
        }

        /// <summary>
        ///     Korrigiert die alten RegenwasserOptionen, indem Änderungen in der Regenspenden berechnung angepasst wird.
        /// </summary>
        /// <param name="alt">Die alten RegenwasserOptionen.</param>
        private static RegenwasserOptionen KorrigiereRegenwasserOptionen(RegenwasserOptionen alt)
        {
            // Wenn alle vorhanden sind, dann zurückgeben, da keine Änderung mehr nötig ist
            if (alt.RegenspendenInfos is not null && alt.RegenspendenInfos.Any() &&
                alt.RegenspendenInfos.First().RegendauerInMinuten > 0 &&
                alt.RegenspendenInfos.Length > 3)
                return alt;

            // ansonsten neue mit default instanzieren und Werte übernehmen
            var defaultOptions = AbwasserOptionenDefaults.GetDefaultRegenspendenInfos();
            // This default list is later replaced by the result of UpdateRegenspendenInfos.
            var regenspendenInfos = defaultOptions;
            // The roof area's Regenspende is looked up in the old list by its stored key; if the
            // lookup yields null, zero is used instead.
            var dach = alt.RegenspendenInfos.TryGetRegenspende(alt.Dachfläche) ?? Regenspende.Zero;
            // The emergency drainage value is recovered in the same way, again falling back to
            // zero.
            var notent = alt.RegenspendenInfos.TryGetRegenspende(alt.Notentwässerung) ?? Regenspende.Zero;
            // The open-area value is recovered in the same way, again falling back to zero.
            var frei = alt.RegenspendenInfos.TryGetRegenspende(alt.Freifläche) ?? Regenspende.Zero;

            // The default list is combined with the three recovered values and their keys. For
            // example, an old list of three entries, or one whose first entry has a duration of 0,
            // ends up on the default list carrying over whatever roof, emergency and open-area
            // values could be found.
            regenspendenInfos =
                RegenwasserOptionen.UpdateRegenspendenInfos(regenspendenInfos, dach, notent, frei, alt.Dachfläche,
                    alt.Notentwässerung, alt.Freifläche);

            // Every other rain setting is copied unchanged; only the rain intensity list is
            // swapped for the rebuilt one.
            return new RegenwasserOptionen(alt.DefaultAbflussbeiwertId, alt.IstNotentwässerungsSchutz,
                alt.Dachfläche, alt.Notentwässerung, alt.Freifläche, regenspendenInfos, alt.IstFestgelegteRegenspende,
                alt.IstSicherheitsZuschlag, alt.MaximalZulässigeStauhöhe, alt.MaximalZulässigeStauhöheAufFreiflächen,
                alt.DefaultFreiflächenAbflussbeiwertId, alt.CustomAbflussbeiwerte);
        }
    }
}
