/*
 * Per-document metadata serialized by data contract and shown read-only in a property grid,
 * recording which application version and license created and last edited the document.
 */
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services.Licensing;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Talrovel.Studio.Engine.DocumentModel
{
    [DataContract]
    public class DocumentProperties
    {
        public DocumentProperties()
        {
            // Creation values come from the service locator when the object is constructed;
            // DataContractSerializer does not run constructors when deserializing, so loaded
            // documents keep their stored values.
            CreateWithApplicationVersion = ServiceLocator.Resolve<IApplicationInfo>().Version;
            // Both services must be registered before any DocumentProperties is created; the
            // license is stored in its string form.
            CreateWithLicenseKey = ServiceLocator.Resolve<ILicenseService>().CurrentLicense.GetAsString(false);
        }

        /// <summary>
        /// This class never sets the LastEdited values itself.
        /// </summary>
        [Category("Dokument"), DisplayName("Zuletzt bearbeitete mit Version"), Description("Zeigt die Versionsnummer der STUDIO Version an, mit der das Dokument zuletzt bearbeitet wurde."), DataMember(), ReadOnly(true)]
        public Version LastEditedApplicationVersion { get; set; }

        [Category("Dokument"), DisplayName("Erstellt mit Version"), Description("Zeigt die Versionsnummer der STUDIO Version an, mit der das Dokument erstellt wurde."), DataMember(), ReadOnly(true)]
        public Version CreateWithApplicationVersion { get; set; }

        [Category("Dokument"), DisplayName("Zuletzt bearbeitete mit Lizenz"), Description("Zeigt den Lizenzschlüssel an, mit der das Dokument zuletzt bearbeitet wurde."), DataMember(), ReadOnly(true)]
        public string LastEditedLicenseKey { get; set; }

        [Category("Dokument"), DisplayName("Erstellt mit Lizenz"), Description("Zeigt den Lizenzschlüssel an, mit der das Dokument erstellt wurde."), DataMember(), ReadOnly(true)]
        public string CreateWithLicenseKey { get; set; }
    }
}
