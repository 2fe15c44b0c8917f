using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Persistence;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Partslist.Generator;

namespace Talrovel.Core.Calculation.Document
{
    public interface ICalculationDocument
    {
        string DocumentFileName { get; set; }

        bool IsProjectDataAvailable { get; }

        /// <summary>
        /// Setzt den Parent Window Handle
        /// </summary>
        /// <param name="handle">Parent Handle</param>
        void SetParentHandle(IntPtr handle);

        IDpniUi GetDpniUi(Trade trade);

        IDpni GetDpni(Trade trade);

        IDpniTradeItem GetTradeItem(Trade trade);

        IEnumerable<IDpniTradeItem> GetAvailableTrades();

        IUiSettings UiSettings { get; }

        void Save(string filename);

        void Load(string filename);

        bool EditProjectData();

        bool SelectManufacturer(bool showWarning = true);

        bool IsManufacturerSelected { get;}

        bool EditApplicationData();

        /// <summary>
        /// Material anzeigen und drucken 
        /// </summary>
        /// <param name="documentFileName">Anzeige des Materialbudget für die letzte gespeicherten Berechnung</param>
        /// <returns>Anzeige OK, false-> Fehler, es wird keine Material angezeigt</returns>
        Task<bool> ShowMaterialEditorAsync(string documentFileName, GetStücklistenSourceDocuments getStücklistenSourceDocuments);

        /// <summary>
        /// Materialbudget drucken ohne editor anzuzeigen
        /// </summary>
        /// <param name="documentFileName">Materialbudget gemäss der letzten gespeicherten Berechnung</param>
        /// <returns>Material gedruckt , false-> druck nicht erfolgreich</returns>
        Task<bool> PrintMaterialAsync(string documentFileName, GetStücklistenSourceDocuments getStücklistenSourceDocuments);

        /// <summary>
        /// Ermöglicht das Auslösen der NotifyChange von VM ausserhalb
        /// </summary>
        /// <param name="trade">Gewerk</param>
        /// <param name="args">Parameter für NotifyChange</param>
        /// <param name="messageBlockId">Id des Meldungsblocks</param>
        void NotifyMessageCollectionChanged(Trade trade, System.Collections.Specialized.NotifyCollectionChangedEventArgs args, string messageBlockId);

        /// <summary>
        /// ruft Druckfunktion von Hydraulic report auf
        /// </summary>
        /// <param name="trade">Gewerk</param>
        Task<bool> PrintHydraulicReportAsync(Trade trade);

        /// <summary>
        /// Ruft Druckfunktion des Simulationsreports auf
        /// </summary>
        /// <param name="trade">Gewerk</param>
        /// <returns>Task: Fehlerstatus</returns>
        Task<bool> PrintSimulationReportAsync(Trade trade);

        event EventHandler StartingAsyncOperation;

        event EventHandler FinishedAsyncOperation;
    }
}
