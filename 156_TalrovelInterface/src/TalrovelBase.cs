using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Talrovel.Interface.DHCI;
using System.Windows.Forms;
using Talrovel.Interface.ProjectServices;
using Talrovel.Interface.Delegates;
using System.Collections.ObjectModel;
using System.Windows;
using Talrovel.Common.Installation;

namespace Talrovel.Interface
{
    /// <summary>
    /// The overall state management interface for the Talrovel application.
    /// </summary>
    [Guid("92BD5FCA-65A7-4F6E-90C8-4141AC53D76F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITalrovelBase
    {
        event ActiveProjectChangedDelegate? ActiveProjectChanged;

        void CloseHH();

        bool ConfigurationParameterExists(string key);

        void Dispose();

        string? GetConfigurationParameter(string key);

        T? GetModule<T>(string ModulID) where T : TalrovelModule;

        string GetStartParam(Func<string, string?> getOptionId, Func<string> getActualOptionId, Action<string> setActualOptionId);

        bool InitHHForHeizlastDocument();

        Project? ProjectNew(IntPtr parentHandle, string filename, Func<string, string?> getConfig);

        Project? ProjectNew(IntPtr parentHandle, string filename, string? startParams);

        Project? ProjectOpen(IntPtr parentHandle, string ProjectName);

        void SetConfigurationParameter(string key, string value);

        void ShowAboutBox();

        void ShowCover();

        /// <summary>
        /// Liefert das Projekt (die Instanz), das aktuell im Aktiven Fenster verwendet wird.
        /// Kann auch NOTHING sein.
        /// Es wird immer nur EIN aktuelles Projekt vorgehalten (verwaltet).
        /// Warum?
        /// Damit implizit immer mit diesem selben Projekt gearbeitet wird.
        /// Es gibt hier nur ein Projekt.
        /// Begründung:
        /// Die HC-Eingabe-Projekte sind unabhängig vom geöffneten Projekt (der geöffneten Datei).
        /// Die Heizlastberechnung ist DEMZUFOLGE auch unabhängig vom geöffneten Projekt.
        /// Wird ein VR-Projekt geöffnet, geht eine Heizlast-Berechnung immer von einem NEUEN Projekt im Sinne einer VW-Anlage aus (also NEUEN Dateinamen).
        /// </summary>
        Project? ActiveProject { get; }
        /// <summary>
        /// HH - Instanz kann hier auch VBNOTHING sein.
        /// Wird das im AKTUELLEN VR-Projekt benötigt, dann existiert die HH-Instanz im aktuellen Projekt.
        /// </summary>
        IDenHH? HH { get; }

        /// <summary>
        /// Liefert eine Collection aller aktuell verwendeten/benutzten Projekte.
        /// Dabei ist nicht gemeint das Demo-Projekt, welches z.B. für die Verwendung der HH benötigt wird.
        /// Es können mehrere Projekt-Dateien zur selben Zeit von VR- Produkten geöffnet sein.
        /// </summary>
        IEnumerable<Project> Projects { get; }

        IReadOnlyDictionary<string, string?> OptionId2Params { get; }
    }

    [Guid("9AE4FED8-5CC9-48A1-9D18-247EB8969B16")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITalrovelEvents
    {
        #region Communication (events from Talrovel)
        /// <summary>
        /// Always raised when some objects are to be selected.
        /// </summary>
        /// <param name="ModulID">ID of the Talrovel module activating this event.</param>
        [DispId(1)]
        void SelectObjects(int ModulID);
        /// <summary>
        /// Always raised when a dialog should be closed.
        /// </summary>
        /// <param name="ModulID">ID of the Talrovel module activating this event.</param>
        /// <param name="DialogName">Name of the dialog box (Can be set to "*all" to account for all dialog boxes).</param>
        [DispId(2)]
        void CloseDialog(int ModulID, string DialogName);
        /// <summary>
        /// Raised before HC-DataModel items get new IDs.
        /// </summary>
        /// <param name="ID">GUID as a string (without surrounding curly brackets).</param>
        [DispId(3)]
        void DHCI_GetNewID(out string ID);
        /// <summary>
        /// Raised after the heat circulation has been calculated.
        /// </summary>
        [DispId(4)]
        void DHCI_HCClosed();
        /// <summary>
        /// Raised always when heating circulation is to be subdivided.
        /// </summary>
        /// <param name="SplBtls">The subdivision parameters.</param>
        /// <param name="Ok">User is asked if something is to be changed.</param>
        [DispId(5)]
        void DHCI_SplitBtls([MarshalAs(UnmanagedType.IDispatch)] IDHCIObjSplBtls SplBtls, out bool Ok);
        #endregion
    }

    /// <summary>
    /// Represents the current version of Talrovel.
    /// </summary>
    public enum License
    {
        /// <summary>
        /// Contains the System Settings.
        /// </summary>
        Lock = 0,

        /// <summary>
        /// Represents a Demo Version.
        /// </summary>
        Demo = 2,

        /// <summary>
        /// Represents a Light Version.
        /// </summary>
        Ligth = 4,

        /// <summary>
        /// Represents a Full Version.
        /// </summary>
        Full = 6,
    }
}
