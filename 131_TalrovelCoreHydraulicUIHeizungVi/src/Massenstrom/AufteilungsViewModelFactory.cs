using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Heizung.Views.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Massenstrom
{
    /// <summary>
    /// Builds the rows of the mass-flow grid from the design result of one heating section: the
    /// power and mass flow of each share (heating or cooling, central and decentral hot water, with
    /// and without priority), the summed and simultaneous demand, the generator and the design values.
    /// </summary>
    public static class AufteilungsViewModelFactory
    {
        private const string EinheitLeistung = "kW";
        private const string EinheitMassenstrom = "kg/h";
        private const string EinheitVolumenstrom = "l/h";

        /// <summary>
        /// No rows for a section that is no heating section or has no fluid (not calculated).
        /// </summary>
        public static List<AufteilungsViewModel> Create(Teilstrecke teilstrecke, string gleichzeitigkeitId)
        {
            var rows = new List<AufteilungsViewModel>();
            var daten = teilstrecke?.AuslegungsFall?.GetHeizungsDaten();
            if (daten?.TeilstreckenMassenströme == null)
                return rows;
            var leistungen = daten.TeilstreckenLeistungen;
            var massenströme = daten.TeilstreckenMassenströme;
            var dichte = teilstrecke.AuslegungsTemperatur.HasValue ? daten.Fluid.GetDichte(teilstrecke.AuslegungsTemperatur.Value) : (Dichte?)null;

            void Anteil(string group, Leistung leistung, Talrovel.Common.Domaintypes.Hydraulik.Massenstrom massenstrom)
            {
                rows.Add(Row(group, Resources.MassflowGridControl_Leistung, leistung.InKW, EinheitLeistung));
                rows.Add(Row(group, Resources.MassflowGridControl_Massenstrom, massenstrom.InKgProH, EinheitMassenstrom));
            }

            Anteil(teilstrecke.Medium.IstKälteMedium() ? Resources.MassflowGridControl_Init_Kälte : Resources.MassflowGridControl_Init_Heizung, leistungen.Heizung, massenströme.MassenstromHeizung);
            Anteil(Resources.MassflowGridControl_Init_TWE_Zentral, leistungen.TweZentral, massenströme.MassenstromTweZentral);
            Anteil(Resources.MassflowGridControl_Init_TWE_Dezentral, leistungen.TweDezentral, massenströme.MassenstromTweDezentral);
            Anteil(Resources.MassflowGridControl_Init_TWE_Zentral_Vorrang, leistungen.TweZentralVorrang, massenströme.MassenstromTweZentralVorrang);
            Anteil(Resources.MassflowGridControl_Init_TWE_Dezentral_Vorrang, leistungen.TweDezentralVorrang, massenströme.MassenstromTweDezentralVorrang);
            Anteil(Resources.MassflowGridControl_Init_Summe_TWE_Vorrang, leistungen.SummeVorrang, massenströme.SummeVorrangMassenstrom);

            // Summed: every share in full; simultaneous: decentral hot water at its simultaneity factor,
            // or the priority operation where that is larger (the demand the section is designed for).
            var bedarf = Resources.MassflowGridControl_Init_Summe_Bedarf;
            var summierterMassenstrom = massenströme.MassenstromHeizung + massenströme.MassenstromTweZentral + massenströme.MassenstromTweDezentral;
            var regel = string.IsNullOrEmpty(gleichzeitigkeitId) ? "" : $" ({GleichzeitigkeitsBerechnungsRegelnRepository.GetGleichzeitigkeitsBerechnungsRegel(gleichzeitigkeitId).DisplayName})";
            rows.Add(Row(bedarf, Resources.MassflowGridControl_Init_Summierte_Leistung, (leistungen.Heizung + leistungen.TweZentral + leistungen.TweDezentral).InKW, EinheitLeistung));
            rows.Add(Row(bedarf, Resources.MassflowGridControl_Init_Summierter_Massenstrom, summierterMassenstrom.InKgProH, EinheitMassenstrom));
            rows.Add(Row(bedarf, Resources.MassflowGridControl_Init_Summierter_Volumenstrom, (summierterMassenstrom / dichte)?.InLtrProH, EinheitVolumenstrom));
            rows.Add(Row(bedarf, Resources.MassflowGridControl_Init_Gleichzeitige_Leistung + regel, leistungen.SummeBedarf.InKW, EinheitLeistung));
            rows.Add(Row(bedarf, Resources.MassflowGridControl_Init_Gleichzeitiger_Massenstrom + regel, massenströme.SummeBedarfMassenstrom.InKgProH, EinheitMassenstrom));
            rows.Add(Row(bedarf, Resources.MassflowGridControl_Init_Gleichzeitiger_Volumenstrom + regel, (massenströme.SummeBedarfMassenstrom / dichte)?.InLtrProH, EinheitVolumenstrom));

            if (leistungen.Erzeuger.HasValue)
            {
                var erzeuger = Row(Resources.MassflowGridControl_Init_Erzeuger, Resources.MassflowGridControl_Init_Erzeuger_Abgabeleistung, leistungen.Erzeuger.Value.InKW, EinheitLeistung);
                erzeuger.ToolTip = BerechneToolTip(leistungen.Erzeuger.Value, leistungen.SummeBedarf);
                rows.Add(erzeuger);
            }

            // The values the section is calculated with are highlighted.
            var auslegung = Resources.MassflowGridControl_Init_Auslegung;
            rows.Add(Row(auslegung, Resources.MassflowGridControl_Leistung, daten.Leistung.InKW, EinheitLeistung, true));
            rows.Add(Row(auslegung, Resources.MassflowGridControl_Massenstrom, daten.Massenstrom.InKgProH, EinheitMassenstrom, true));
            rows.Add(Row(auslegung, Resources.MassflowGridControl_Volumenstrom, daten.Volumenstrom?.InLtrProH, EinheitVolumenstrom, true));
            return rows;
        }

        /// <summary>
        /// How far the generator output falls short of the demand: not at all, up to 30 %, 30 % to
        /// 70 %, or more than 70 %.
        /// </summary>
        public static string BerechneToolTip(Leistung erzeuger, Leistung bedarf)
        {
            if (bedarf.InWatt <= 0 || erzeuger.InWatt >= bedarf.InWatt)
                return Resources.MassflowGridControl_BerechneToolTip_4;
            var unterdeckung = 1 - erzeuger.InWatt / bedarf.InWatt;
            if (unterdeckung > 0.7)
                return Resources.MassflowGridControl_BerechneToolTip_1;
            return unterdeckung >= 0.3 ? Resources.MassflowGridControl_BerechneToolTip_2 : Resources.MassflowGridControl_BerechneToolTip_3;
        }

        private static AufteilungsViewModel Row(string group, string bezeichnung, double? wert, string einheit, bool highlighted = false)
        {
            return new AufteilungsViewModel { Group = group, Bezeichnung = bezeichnung, Wert = wert, Einheit = einheit, Highlighted = highlighted };
        }
    }
}
