using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Datenquelle eines Reports: hält die Report-Optionen, sagt, ob gedruckt wird, und lädt ihre
    /// Daten mit <see cref="Refresh"/> neu.
    /// </summary>
    public abstract partial class ReportModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Die Optionen des Reports; ein Modell ohne eigene (Deckblatt und Produktdaten des Produktdatenreports) hat leere.
        /// </summary>
        public ReportOptionen Optionen { get; set; } = new ReportOptionen();

        public virtual bool Print => true;

        public string ReportBezeichnung { get; set; }

        /// <summary>
        /// Id des Layouts, mit dem der Report gedruckt wird.
        /// </summary>
        public string LayoutId { get; set; }

        /// <summary>
        /// Die Druck-Engine setzt hier, wie ein laufender Druck abgebrochen wird.
        /// </summary>
        public Action AbortReportModelRefreshCallback { get; set; }

        public abstract void Refresh();

        public Task RefreshAsync()
        {
            return Task.Run(Refresh);
        }

        /// <summary>
        /// Die Variablen (Felder oberster Ebene) des Reports.
        /// </summary>
        public virtual IEnumerable<Field> GetVariables()
        {
            return _variables;
        }

        private readonly List<Field> _variables = new List<Field>();

        protected void AddVariables(IEnumerable<Field> variables)
        {
            _variables.AddRange(variables);
        }

        protected void AbortReportModelRefresh()
        {
            AbortReportModelRefreshCallback?.Invoke();
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Name des Dokuments, zu dem der Report gehört (Präfix des Dateinamens beim Export in das Dokumentverzeichnis).
        /// </summary>
        public string DokumentName { get; set; }

        /// <summary>
        /// Dateiname (ohne Endung), unter dem der Report exportiert wird.
        /// </summary>
        public string DefaultReportFileName { get; set; }
    }
}
