/*
 * Holds two fixed sequences of media and two small data holders for the waste-water report.
 * SortableTeilstreckenTypSpezifischeOption pairs a section-type option with an integer key, and
 * GetRohreUndDämmungVoreinstellungenTabelle orders these pairs with OrderBy. Ablauf bundles values
 * about one outlet, and its emergency-drainage flag is computed from Medium rather than stored.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Reporting.Common.ReportGenerator;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater
{
    internal partial class WasteWaterReportGenerator : IReportGenerator
    {
        /// <summary>
        /// Three media in fixed sequence; Fäkalabwasser is absent here but present in the list
        /// below.
        /// </summary>
        private static readonly Talrovel.Common.Domaintypes.Hydraulik.Medium[] BerechnungsOptionenMedienReihenfolge = new Talrovel.Common.Domaintypes.Hydraulik.Medium[]
        {
            Medium.Schmutzwasser,
            Medium.Regenwasser,
            Medium.NotEntwässerung
        };

        /// <summary>
        /// Four media in fixed sequence, with Fäkalabwasser between Schmutzwasser and Regenwasser.
        /// </summary>
        private static readonly List<Medium> RohreDämmungsMedienReihenfolge = new List<Medium>()
        {
            Medium.Schmutzwasser,
            Medium.Fäkalabwasser,
            Medium.Regenwasser,
            Medium.NotEntwässerung
        };               
    }

    internal class SortableTeilstreckenTypSpezifischeOption
    {
        public ITeilstreckenTypSpezifischeOption TeilstreckenTypSpezifischeOption { get; set; }

        public int SortId { get; set; }

        public SortableTeilstreckenTypSpezifischeOption(int id, ITeilstreckenTypSpezifischeOption teilstreckenTypSpezifischeOption)
        {
            SortId = id;
            TeilstreckenTypSpezifischeOption = teilstreckenTypSpezifischeOption;
        }
    }

    internal class Ablauf
    {
        public IAbwassersystem Abwassersystem { get; internal set; }

        public DachEntwässerungsObjekt Dachablauf { get; internal set; }

        public int FließwegNummer { get; internal set; }

        public Medium Medium { get; internal set; }

        /// <summary>
        /// Computed on every read, so it always matches the current Medium.
        /// </summary>
        public bool IstNotenwässerung => Medium == Medium.NotEntwässerung;

        public Volumenstrom? VolumenstromDerErstenTeilstrecke { get; internal set; }

        public Länge? VorhandeneStauhöhe { get; set; }
    }
}
