using System.Collections.Generic;
using System.Windows.Media;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.PluginModel
{
    public interface IPlugin
    {
        /// <summary>
        /// These properties describe the plugin when plugins are listed.
        /// </summary>
        string Description { get; }
        ImageSource Image { get; }
        string Name { get; }
        IEnumerable<string> SupportedFileExtensions { get; }

        /// <summary>
        /// Wird aufgerufen, wenn das Plugin lädt, aber noch vor allen Diensten
        /// </summary>
        void OnLoadingPlugin();


        /// <summary>
        /// Wird aufgerufen, wenn alle Plugins geladen worden sind.
        /// </summary>
        void OnPluginsLoaded();

        /// <summary>
        /// Wird beim Schließen des Fensters von Studio 2010 ausgeführt
        /// </summary>
        void OnTerminatingPlugin();

        /// <summary>
        /// Gibt die Infos zurück, die ggf. im Systeminfo-Command angezeigt werden
        /// </summary>
        /// <returns></returns>
        IEnumerable<KeyValuePair<string, string>> GetInfos();

        /// <summary>
        /// Registriert globale Dienste mit dem Studio.
        /// </summary>
        /// <param name="unityContainer">Unity-Container</param>
        void RegisterGlobalServices(IUnityContainer unityContainer);

        /// <summary>
        /// Dient der Registrierung der Dokumentdienste
        /// </summary>
        /// <param name="document">Geöffnetes Dokument, für das die Dienste aktiviert werden sollen</param>
        /// <param name="unityContainer"></param>
        /// <param name="documentExtension">Dateiendung des Dokuments, so wie es im Projekt verwaltet wird, inkl. Punktzeichen z.B. .dxf</param>
        void RegisterDocumentServices(object document, IUnityContainer unityContainer, string documentExtension);
    
        /// <summary>
        /// Dient dem Starten registrierter Dokumentdienste
        /// </summary>
        /// <param name="document">Geöffnetes Dokument, für das die Dienste aktiviert werden sollen</param>
        /// <param name="unityContainer"></param>
        /// <param name="documentExtension">Dateiendung des Dokuments, so wie es im Projekt verwaltet wird, inkl. Punktzeichen z.B. .dxf</param>
        void StartDocumentServices(object document, IUnityContainer unityContainer, string documentExtension);

        /// <summary>
        /// Wird von der LoadingDialog.cs des Plugins aufgerufen, wenn Standardwerte wiederhergestellt werden sollen
        /// </summary>
        void ResetConfiguration();
    }
}
