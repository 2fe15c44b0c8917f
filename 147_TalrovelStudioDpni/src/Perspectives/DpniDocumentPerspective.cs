/*
 * Provides the read-only CAD perspective for the Document type. Its only setup beyond the base is
 * one activation behavior that applies the layer settings named by the XML file below.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Perspectives;

namespace Talrovel.Studio.Dpni.Perspectives
{
    internal class DpniDocumentPerspective : CadReadOnlyPerspective, IDpniPerspective
    {
        private const string LayerSettingsToActivate = "LayerSettings_DokumentierenPerspektive.xml";
        public override string Displayname => "Dokumentieren";
        /// <summary>
        /// The static Id lets ConvertToPerspectiveId name this perspective to the studio controller
        /// without an instance.
        /// </summary>
        public static string Id => "DpniDocumentPerspective";

        public PerspectiveType PerspectiveType => PerspectiveType.Document;

        public DpniDocumentPerspective(IApplicationFolders applicationFolders, ICadDocument cadDocument) : base(applicationFolders, cadDocument)
        {
            AddActivationBehavior(new LayerSettingsActivationBehavior(LayerSettingsToActivate, applicationFolders, cadDocument));
        }
    }
}
