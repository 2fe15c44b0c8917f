/*
 * Builds report tables and values about pressure-drainage flow paths and pipes from the design
 * result in _abwasserAuslegungsErgebnis. The flow-rate helpers all read the design case of the
 * first section in flow direction, and the deviation and ratio are built from the target and
 * actual values. The pipe tables list either the configured section-type options whose medium
 * occurs in the result, ordered by medium, or the distinct pipes actually used.
 * ZuDruckendeFließwege turns the user's flow-path filter text into numbers, and RecordFilter uses
 * it to keep only records of selected paths.
 */
using System;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Abwasser;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Reporting.Common.ReportGenerator;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportOptions;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Common.Services;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Printing.Contracts;
using Talrovel.Common;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater
{
    internal partial class WasteWaterReportGenerator : IReportGenerator
    {
        /// <summary>
        /// Parses the filter text into flow-path numbers bounded by 1 and the number of flow paths
        /// in the result, so with 12 paths the converter receives 1 and 12. It is recomputed on
        /// every read, so each call of RecordFilter parses the filter and counts the paths again.
        /// </summary>
        public IEnumerable<int> ZuDruckendeFließwege
        {
            get
            {
                var filter = ((WasteWaterReportOptions)_wasteWaterReportModel.Optionen).FließwegFilter;
                var anzahlFließwege = _abwasserAuslegungsErgebnis.Fließwege.Count();
                return _integerCollectionToStringConverter.ConvertStringToIntegerCollection(filter,1, anzahlFließwege);
            }
        }
        #region Protected

        /// <summary>
        /// Both arguments may be null: every value is read through ?., so a missing section or
        /// result leaves its fields empty while names and types stay in place, and a record is
        /// always returned.
        /// </summary>
        private Record? GetDruckentwässerungsTeilstreckeRecord(AbwasserTeilstreckenErgebnis? ergebnis = null, 
            DruckentwässerungsTeilstrecke? druckentwässerungsTeilstrecke = null)
        {
            // Target and actual flow, R value, friction loss, single-resistance loss and zeta sum
            // all come from the section's design case; when the section is null the ?. stops the
            // whole chain before any data getter runs.
            var record = new Record(
                new Field("LaufendeNummer", typeof(int), druckentwässerungsTeilstrecke?.Merkmale.TeilstreckenNummer),
                new Field("TeilstreckenId", typeof(string), druckentwässerungsTeilstrecke?.Merkmale.TeilstreckenId),
                new Field("LängeDerTeilstrecke", typeof(Länge), druckentwässerungsTeilstrecke?.Länge),

                new Field("Werkstoff", typeof(string), druckentwässerungsTeilstrecke?.Rohr?.Produktname),
                new Field("Nennweite", typeof(int), druckentwässerungsTeilstrecke?.Rohr?.Nennweite),

                new Field("SummeAnschlusswerte", typeof(Volumenstrom), ergebnis?.SummeAnschlusswerte),
                new Field("StrömungsGeschwindigkeit", typeof(StrömungsGeschwindigkeit),
                    ergebnis?.EffektiveStrömungsGeschwindigkeit),

                new Field("SollVolumenstrom", typeof(Volumenstrom), 
                    druckentwässerungsTeilstrecke?.AuslegungsFall.GetDruckentwässerungsSollDaten().Volumenstrom),
                new Field("IstVolumenstrom", typeof(Volumenstrom), 
                    druckentwässerungsTeilstrecke?.AuslegungsFall.GetDruckentwässerungsIstDaten().Volumenstrom),

                new Field("RWert", typeof(RWert), 
                    druckentwässerungsTeilstrecke?.AuslegungsFall.GetDruckentwässerungsIstDaten().VolumenstromAbhängigeDaten.Rwert),

                new Field("lxR", typeof(DruckVerlust),
                    druckentwässerungsTeilstrecke?.AuslegungsFall.GetDruckentwässerungsIstDaten().DruckVerlustAusRohrreibung),
                new Field("z", typeof(DruckVerlust), 
                    druckentwässerungsTeilstrecke?.AuslegungsFall.GetDruckentwässerungsIstDaten().DruckVerlustAusEinzelwiderständenMitZetaWert),
                new Field("Px", typeof(Druck), druckentwässerungsTeilstrecke?.InnenDruck),
                new Field("SummeWiderstandsbeiwerte", typeof(double), druckentwässerungsTeilstrecke?.AuslegungsFall.GetDruckentwässerungsIstDaten().GetZetaWert())
            );
            return record;
        }

        /// <summary>
        /// Actual minus target flow, e.g. target 2.0 l/s and actual 2.5 l/s give +0.5 l/s; null for
        /// any path that is not a pressure-drainage path, since both helpers return null there.
        /// </summary>
        private Volumenstrom? GetVolumenstromAbweichung(IAbwassersystemFließweg abwassersystemFließweg)
        {
            var sollVolumenstrom = GetSollVolumenstrom(abwassersystemFließweg);
            var istVolumenstrom = GetIstVolumenstrom(abwassersystemFließweg);
            if (sollVolumenstrom == null || istVolumenstrom == null)
            {
                return default;
            }
            return istVolumenstrom.Value - sollVolumenstrom.Value;
        }

        /// <summary>
        /// Target flow from the design case of the first section in flow direction; null for a path
        /// that is not an IDruckentwässerungsFließweg, and First() throws if such a path has no
        /// sections.
        /// </summary>
        private Volumenstrom? GetSollVolumenstrom(IAbwassersystemFließweg abwassersystemFließweg)
        {
            if (!(abwassersystemFließweg is IDruckentwässerungsFließweg druckentwässerungsFließweg))
            {
                return default;
            }
            var volumenstrom = druckentwässerungsFließweg.TeilstreckenInFließrichtung.First().AuslegungsFall.GetDruckentwässerungsSollDaten().Volumenstrom;
            return volumenstrom;
        }

        /// <summary>
        /// Same lookup as GetSollVolumenstrom, but reads the start-up data.
        /// </summary>
        private Volumenstrom? GetAnlaufVolumenstrom(IAbwassersystemFließweg abwassersystemFließweg)
        {
            if (!(abwassersystemFließweg is IDruckentwässerungsFließweg druckentwässerungsFließweg))
            {
                return default;
            }
            var volumenstrom = druckentwässerungsFließweg.TeilstreckenInFließrichtung.First().AuslegungsFall.GetDruckentwässerungsAnlaufDaten().Volumenstrom;
            return volumenstrom;
        }

        /// <summary>
        /// Same lookup, reading the actual data.
        /// </summary>
        private Volumenstrom? GetIstVolumenstrom(IAbwassersystemFließweg abwassersystemFließweg)
        {
            if (!(abwassersystemFließweg is IDruckentwässerungsFließweg druckentwässerungsFließweg))
            {
                return default;
            }
            var volumenstrom = druckentwässerungsFließweg.TeilstreckenInFließrichtung.First().AuslegungsFall.GetDruckentwässerungsIstDaten().Volumenstrom;
            return volumenstrom;
        }

        /// <summary>
        /// Actual flow as a percentage of target: deviation / target × 100 + 100, which equals
        /// actual / target × 100. Target 2.0 l/s and actual 2.5 l/s give 0.5 / 2.0 × 100 + 100 =
        /// 125 %; actual 1.5 l/s gives 75 %.
        /// </summary>
        private Verhältnis? GetAnteilIstZuSollVolumenstrom(IAbwassersystemFließweg abwassersystemFließweg)
        {
            var sollVolumenstrom = GetSollVolumenstrom(abwassersystemFließweg);
            var istVolumenstrom = GetIstVolumenstrom(abwassersystemFließweg);
            if (sollVolumenstrom==null || istVolumenstrom==null)
            {
                return default;
            }

            // This reads the same two values checked above, so the deviation is not null here and
            // .Value is reached only with both present.
            var volumenstromAbweichung = GetVolumenstromAbweichung(abwassersystemFließweg);
            var verhältnis = Verhältnis.FromProzent(volumenstromAbweichung.Value / sollVolumenstrom.Value * 100 + 100);
            return verhältnis;
        }

        /// <summary>
        /// The record must carry exactly one field named "Nummer" holding an int: Single throws on
        /// zero or several matches, and the cast throws on null or another type.
        /// </summary>
        bool RecordFilter(Record record)
        {
            var nr = (int)record.Fields.Single(f => f.Name == "Nummer").Value;
            return ZuDruckendeFließwege.Contains(nr);
        }

        /// <summary>
        /// One row per section-type option whose medium occurs in at least one section of the
        /// result, ordered by the medium's sort id.
        /// </summary>
        private Table GetRohreUndDämmungVoreinstellungenTabelle()
        {
            var modelEditor = new AbwasserTeilstreckenOptionenEditorViewModel(
                _objectRepository,
                null, _rohrfolgeProviderFactory, 
                _aktiveRohrfolgenRepository, _productData, 
                _teilstreckenTypToBauteilIdMapper, AbwasserGewerk.Gewerk,null);
            modelEditor.LoadModel();
            var records = new List<Record>();

            var unsortedEinstellungen = new List<SortableTeilstreckenTypSpezifischeOption>();
            foreach (var teilstreckenTypSpezifischeOption in modelEditor.Model.TeilstreckenTypen)
            {
                // Types whose medium has no section in the result are left out, so a project
                // without rainwater sections shows no rainwater rows.
                if (_abwasserAuslegungsErgebnis.Teilstrecken.Any(ts => ts.Medium == teilstreckenTypSpezifischeOption.Medium))
                {
                    var sortableEinstellung = new SortableTeilstreckenTypSpezifischeOption(
                        GetSortIdRohreDämmung(teilstreckenTypSpezifischeOption.Medium),
                        teilstreckenTypSpezifischeOption);
                    unsortedEinstellungen.Add(sortableEinstellung);
                }
            }

            // OrderBy is stable, so options sharing a sort id keep the order in which the editor
            // model listed them.
            unsortedEinstellungen = unsortedEinstellungen.OrderBy(z => z.SortId).ToList();

            foreach (var sortableEinstellung in unsortedEinstellungen)
            {
                // A missing default ambient temperature is shown as Temperatur.Zero; the
                // insulation text is built from the option's insulation with the product-series
                // provider and the section type.
                records.Add(new Record(
                    new Field("Teilstreckentyp", typeof(string),
                        sortableEinstellung.TeilstreckenTypSpezifischeOption.TeilstreckenTypDescription 
                    ),
                    new Field("Rohrbezeichnung", typeof(string), 
                        TryGetRohrBezeichnung(sortableEinstellung.TeilstreckenTypSpezifischeOption)),
                    new Field("Medium", typeof(string), 
                        sortableEinstellung.TeilstreckenTypSpezifischeOption.Medium.GetDescription()),
                    new Field("DämmschichtDicke", typeof(Länge), 
                        sortableEinstellung.TeilstreckenTypSpezifischeOption.Dämmung.DämmschichtDicke),
                    new Field("Wärmeleitfähigkeit", typeof(Wärmeleitfähigkeit), 
                        sortableEinstellung.TeilstreckenTypSpezifischeOption.Dämmung.Wärmeleitfähigkeit),
                    new Field("DaemmText", typeof(string), 
                        sortableEinstellung.TeilstreckenTypSpezifischeOption.Dämmung.GetDämmungsBeschreibung(_productData.ProduktfolgeProvider,
                            sortableEinstellung.TeilstreckenTypSpezifischeOption.TeilstreckenTyp, true)),
                    new Field("Temperatur", typeof(Temperatur), 
                        sortableEinstellung.TeilstreckenTypSpezifischeOption.DefaultUmgebungsTemperatur??Temperatur.Zero)
                    ));
            }
            var rohrTable = new Table("RohreUndDämmungVoreinstellungen", records);
            return rohrTable;
        }

        private Table GetVerwendeteRohrreihenTabelle()
        {
            var rohreDerTeilstrecken = _abwasserAuslegungsErgebnis.Teilstrecken.Select(ts => ts.Rohr).Where(r => r != null);
            // Sections without a pipe were dropped above; Distinct relies on the pipe type's
            // equality, so one pipe used by many sections gives one row, in order of first
            // appearance.
            var verwendeteRohre = rohreDerTeilstrecken.Distinct().ToArray();
            var records = new List<Record>();

            // With no pipe at all, a single row reading "Keine" with zero sizes is returned, so
            // the table still has its columns and one line to print.
            if (!verwendeteRohre.Any())
            {
                var leererDatensatz = 
                    new List<Record>
                    {
                        new Record(
                            new Field("Rohrbezeichnung", typeof(string), "Keine"),
                            new Field("Nennweite", typeof(string),  0 ),
                            new Field("Außendurchmesser", typeof(Durchmesser), Durchmesser.Zero),
                            new Field("Innendurchmesser", typeof(Durchmesser), Durchmesser.Zero),
                            new Field("Wandstärke", typeof(Länge), Länge.Zero),
                            new Field("WanddickeRohr", typeof(Länge), Länge.Zero),
                            new Field("Rauhigkeit", typeof(Länge), Länge.Zero),
                            new Field("Lieferlänge", typeof(Länge), Länge.Zero)
                        )
                    };
                records = leererDatensatz;
            }
            else
            {
                records = verwendeteRohre.Select(rohr =>
                    new Record(
                        new Field("Rohrbezeichnung", typeof(string), rohr.Produktname),
                        new Field("Nennweite", typeof(string), rohr.Nennweite),
                        new Field("Außendurchmesser", typeof(Durchmesser), rohr.Aussendurchmesser),
                        new Field("Innendurchmesser", typeof(Durchmesser), rohr.Innendurchmesser),
                        new Field("Wandstärke", typeof(Länge), rohr.Wandstärke),
                        new Field("WanddickeRohr", typeof(Länge), rohr.WanddickeRohr),
                        new Field("Rauhigkeit", typeof(Länge), rohr.Rohrrauhigkeit),
                        new Field("Lieferlänge", typeof(Länge), rohr.RohrLänge)
                     )
                ).ToList();
            }
            var rohrTable = new Table("VerwendeteRohrreihen", records);
            return rohrTable;
        }

        #endregion Protected

        #region Private
        /// <summary>
        /// Name of the default pipe series for the option's section type and medium, or null when
        /// the provider returns none; the factory is invoked anew on every call.
        /// </summary>
        private string? TryGetRohrBezeichnung(ITeilstreckenTypSpezifischeOption teilstreckenTypSpezifischeOption)
        {
            var rohrfolgeProvider = _rohrfolgeProviderFactory.Invoke();
            var rohr = rohrfolgeProvider.GetDefaultRohrfolge(teilstreckenTypSpezifischeOption.TeilstreckenTyp,
                teilstreckenTypSpezifischeOption.Medium);
            return rohr?.Name;
        }
        #endregion
    }
}
