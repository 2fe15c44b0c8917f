/*
 * Builds the display rows of one section's DIN 1988 volume-flow result once, in its constructor.
 * The per-usage-type flows become share items holding name, usage-type factor and peak flow. Three
 * lists of rows feed separate tables; each row carries its kind, a formula symbol as XAML inline
 * markup with subscript runs, its flow and the flow-path selection action. Only the
 * largest-consumer row shows its button and holds a flow path; Row builds every other row with the
 * button collapsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.VolumeFlows;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.VolumeFlows
{
    /// <summary>
    /// Volume-flow breakdown of one drinking-water section after DIN 1988, copied once from its
    /// result: flows per usage type, V_R/V_NE with the largest consumer, V_S/V_D/V_DEA with their
    /// sum, and V_hydr with the designed flow V_Ausl.
    /// </summary>
    public class VolumenstromErgebnisViewModel : INutzungsartenAnteileViewModel
    {
        public VolumenstromErgebnisViewModel(ITeilstreckenVolumenstromNachDin1988 ergebnis, IAusgelegterFließweg fließwegGrößterVerbraucher, Action<IAusgelegterFließweg> selectFließwegAction)
        {
            // The result's sequence is copied once, so the exposed array and the share items come
            // from the same snapshot.
            VolumenstromProNutzungsart = ergebnis.VolumenstromProNutzungsart.ToArray();
            // Each share item takes the usage type's factor as Anteil and its peak flow as
            // Volumenstrom.
            NutzungsartenAnteile = VolumenstromProNutzungsart
                .Select(v => new NutzungsartAnteil { Name = v.Nutzungsart.Name, Anteil = v.NutzungsArtenFaktor, Volumenstrom = v.SpitzenVolumenstrom })
                .ToArray();

            // The largest-consumer row is built directly rather than through Row, because it needs
            // the visible button and the flow path that the button selects.
            VolumenstromAufteilungHelpersVrVne = new List<VolumenstromAufteilungHelper>
            {
                Row(VolumenstromArt.Gesamtvolumenstrom, "ΣV<Run BaselineAlignment='Subscript' Text='R' FontSize='8' />", ergebnis.SummenVolumenstromAllerNutzungsarten, selectFließwegAction),
                Row(VolumenstromArt.AusNutzungseinheiten, "V<Run BaselineAlignment='Subscript' Text='NE' FontSize='8' />", ergebnis.SummenVolumenstromAllerNutzungseinheiten, selectFließwegAction),
                new VolumenstromAufteilungHelper(VolumenstromArt.GrößterVerbraucher, selectFließwegAction)
                {
                    Formelzeichen = "V<Run BaselineAlignment='Subscript' Text='R,max' FontSize='8' />",
                    Volumenstrom = ergebnis.VolumenstromDesGrößtenVerbrauchers,
                    ButtonVisibility = Visibility.Visible,
                    Fließweg = fließwegGrößterVerbraucher
                }
            };
            // The sum row adds the peak flow to the result's total of all continuous consumers,
            // rather than adding the D and DEA rows shown above it.
            VolumenstromAufteilungHelpersVsVdVdea = new List<VolumenstromAufteilungHelper>
            {
                Row(VolumenstromArt.Spitzendurchfluss, "V<Run BaselineAlignment='Subscript' Text='S' FontSize='8' />", ergebnis.SpitzenVolumenstrom, selectFließwegAction),
                Row(VolumenstromArt.DauerdurchflussEntnahme, "V<Run BaselineAlignment='Subscript' Text='D' FontSize='8' />", ergebnis.VolumenstromDauerVerbraucherOhneDruckErhöhungsAnlagen, selectFließwegAction),
                Row(VolumenstromArt.DauerdurchflussDEA, "V<Run BaselineAlignment='Subscript' Text='DEA' FontSize='8' />", ergebnis.VolumenstromAllerDruckErhöhungsAnlagen, selectFließwegAction),
                // The sum row: peak flow plus all continuous consumers, as the design flow takes it.
                Row(VolumenstromArt.SummenVolumenstrom, "V<Run BaselineAlignment='Subscript' Text='S+D+DEA' FontSize='8' />", ergebnis.SpitzenVolumenstrom + ergebnis.VolumenstromAllerDauerVerbraucher, selectFließwegAction)
            };
            // The hydrant flow and the designed flow V_Ausl are shown as a pair, each taken
            // straight from the result.
            VolumenstromAufteilungHelpersVhydrVausl = new List<VolumenstromAufteilungHelper>
            {
                Row(VolumenstromArt.Hydrantenvolumenstrom, "V<Run BaselineAlignment='Subscript' Text='hydr' FontSize='8' />", ergebnis.HydrantenVolumenstrom, selectFließwegAction),
                Row(VolumenstromArt.AusgelegterVolumenstromVAusl, "V<Run BaselineAlignment='Subscript' Text='Ausl' FontSize='8' />", ergebnis.AuslegungsVolumenstrom, selectFließwegAction)
            };
        }

        public INutzungsartVolumenstromNachDin1988[] VolumenstromProNutzungsart { get; }

        public IEnumerable<NutzungsartAnteil> NutzungsartenAnteile { get; set; }

        public List<VolumenstromAufteilungHelper> VolumenstromAufteilungHelpersVrVne { get; }

        public List<VolumenstromAufteilungHelper> VolumenstromAufteilungHelpersVsVdVdea { get; }

        public List<VolumenstromAufteilungHelper> VolumenstromAufteilungHelpersVhydrVausl { get; }

        /// <summary>
        /// The action is still passed in, but the row gets no flow path and its button stays
        /// collapsed, so nothing can be selected from it.
        /// </summary>
        private static VolumenstromAufteilungHelper Row(VolumenstromArt art, string formelzeichen, Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom volumenstrom, Action<IAusgelegterFließweg> selectFließwegAction)
        {
            return new VolumenstromAufteilungHelper(art, selectFließwegAction) { Formelzeichen = formelzeichen, Volumenstrom = volumenstrom, ButtonVisibility = Visibility.Collapsed };
        }
    }
}
