using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.Engine.ViewModels;
using System.Windows;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.DomainTypes;
using Talrovel.Util;

namespace Talrovel.Studio.KTS.ViewModels.Bedarfsprofile {
    public class GraphischerBedarfsprofilEditorViewModel : DialogViewModel {

        public ChartAxisProperties ChartAxisProperties { get; set; }

        /// <summary>
        /// Bezugnahme auf das Bedarfsprofil 
        /// </summary>
        public Bedarfsprofil Bedarfsprofil { get; set; }

        public List<DiagramDataPoint> OriginalReiheFix { get; set; }

        public List<DiagramDataPoint> VerdichteteReiheFix { get; set; }

        public List<DiagramDataPoint> VerdichteteReiheVariabel { get; set; }

        public bool AsBalken { get; set; }

        /// <summary>
        /// Konvertiert die Bedarfsprofile in Werte zur Darstellung im Diagramm
        /// </summary>
        private List<DiagramDataPoint> ConvertLeistungToDiagramDataPoints(IEnumerable<Leistung> leistungen) {
            return leistungen.Select(y => new DiagramDataPoint() { YValue = y.WertEinzelEintrag.GetValueOrDefault() }).ToList();
        }

        /// <summary>
        /// Erzeugt alle Diagrammdaten
        /// </summary>
        internal void CreateDiagrammData() {
            OriginalReiheFix = ConvertLeistungToDiagramDataPoints(Bedarfsprofil.LeistungenProSekunde);
            VerdichteteReiheFix = ConvertLeistungToDiagramDataPoints(Bedarfsprofil.LeistungenProSekundeVerdichtet);
            CreateVerdichteteReiheVariabel();
            ScaleYAxis();
        }

        /// <summary>
        /// Erstellt die Daten durch Summation für die verdichtete Variable Reihe
        /// </summary>
        private void CreateVerdichteteReihe() {
            VerdichteteReiheVariabel.Last().YValue = double.NaN;
        }

        /// <summary>
        /// Erstellt die Daten der Balkenreihe (noch ohne Verdichtung)
        /// </summary>
        private void CreateVerdichteteReiheVariabel() {
            VerdichteteReiheVariabel = VerdichteteReiheFix.Select(d => new DiagramDataPoint() { YValue = d.YValue }).ToList();
            //Workaround, damit der letzte Balken mit seinem vollen Wert angezeigt wird
            //Der letzte darf nicht NAN sein, da er sonst die Skalierung des Diagramms stört
            VerdichteteReiheVariabel.Add(new DiagramDataPoint() { YValue = VerdichteteReiheFix.First().YValue });
            CreateVerdichteteReihe();
        }

        /// <summary>
        /// Passt die Skalierung der Y-Achse an neue Daten an.
        /// </summary>
        private void ScaleYAxis() {
            ChartAxisProperties.Maximum = OriginalReiheFix.Max(d => d.YValue);
            ChartAxisProperties.Minimum = 0;
            ChartAxisProperties.Interval = (ChartAxisProperties.Maximum / 4).Round(2);
            NotifyPropertyChanged(nameof(ChartAxisProperties));
        }

        /// <summary>
        /// Diese Methode stellt das Verschieben des Datenpunktes ein,
        /// dabei wird die Summation entsprechend der Verschiebung angepasst
        /// </summary>
        internal void VerschiebeWerte(int index, double oldYValue, double newYValue) {
            double dif = newYValue - oldYValue;
            VerdichteteReiheVariabel[index].YValue += dif;
        }
    }
}
