/*
 * Contract for a calculation document. It covers loading and saving by file name, application,
 * project and manufacturer data with their edit and select steps, the planes, UI settings, and
 * Dpni objects looked up by Trade. Its events report modifications, the start and end of async
 * operations, archive loads and saves keyed by a string, and changes to manufacturer, planes or
 * project data.
 */
using Talrovel.Core.Calculation.Contracts.EventArgs;
using Talrovel.Core.Calculation.Contracts.Persistence;
using System;
using System.Collections.Generic;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;

namespace Talrovel.Core.Calculation.Contracts
{
    public interface ICalculationDocument
    {
        /// <summary>
        /// Handlers can fill the arguments through SetValidationData; HasData then tells whether
        /// both values arrived.
        /// </summary>
        event EventHandler<RaumbuchValidationEventArgs> BeforeValidateRaumbuch;
        event EventHandler DocumentModified;
        event EventHandler FinishedAsyncOperation;
        event EventHandler<string> LoadFromArchive;
        event EventHandler ManufacturerChanged;
        event EventHandler PlanesChanged;
        event EventHandler ProjectDataChanged;
        event EventHandler<string> SaveToArchive;
        event EventHandler StartingAsyncOperation;
        ITalrovelApplicationData ApplicationData { get; }
        bool CanSelectManufacturer { get; }
        string DocumentFileName { get; set; }
        bool IsManufacturerSelected { get; }
        bool IsProjectDataAvailable { get; }
        IEnumerable<IPlane> Planes { get; set; }
        Talrovel.ProjectDataStore.IProjectDataStore ProjectDataStore { get; }
        IUiSettings UiSettings { get; }

        bool EditApplicationData();
        bool EditProjectData();
        void Load(string filename);
        void Save(string filename);
        /// <summary>
        /// The warning flag defaults to true when a caller omits it.
        /// </summary>
        bool SelectManufacturer(bool showWarning = true);
        void SetParentHandle(IntPtr handle);
        bool CanValidateRaumbuch();
        IDpniTradeItem GetTradeItem(Trade trade);
        IDpni GetDpni(Trade trade);
        event EventHandler<FeatureAllowedEventArgs> FeatureAllowedRequest;
        event EventHandler<RaumbuchAvailableEventArgs> RaumbuchAvailable;
    }
}
