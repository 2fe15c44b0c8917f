/*
 * Declares the editor's configuration section with one optional string setting, ExportPath, which
 * defaults to an empty string and is edited in the XML designer through a service-folder editor.
 */
using Talrovel.Common.Presentation;
using Talrovel.Common.Services.Contracts.Configuration;
using System.ComponentModel;
using System.Configuration;
using XmlDesigner = Talrovel.Common.Presentation.XmlDesigner;

namespace Talrovel.Studio.ProduktFolgenEditor.ViewModels
{
    public class ProduktfolgenEditorConfigurationSection : ExtendedConfigurationSection
    {
        /// <summary>
        /// Legt den Root-Pfad für den Export der Produktdaten fest.
        /// </summary>
        [ConfigurationProperty("ExportPath", IsRequired = false, DefaultValue = "")]
        [Editor(typeof(XmlDesigner.Templates.Editor.ServiceFolderDesignerEditor), typeof(XmlDesigner.XmlDesignerService))]
        public string ExportPath { get; set; }
    }
}
