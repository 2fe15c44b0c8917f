/*
 * Perspective shown as "Dokumentieren" and identified by a fixed static Id string. Its activation
 * override only runs the base Perspective activation, and the fields declared here are not read by
 * any of its members.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.Engine.Perspectives;
using IDocument = Talrovel.Core.CadApi.IExtendedCadEditor;
using Talrovel.Studio.CadApi.Repositories;

namespace Talrovel.Studio.Heizlast.Ui.Perspectives
{
    public class DokumentierenPerspective : Perspective
    {
        private const string LayerSettingsToActivate = "LayerSettings_DokumentierenPerspektive.xml";

        private readonly IDocument _cadDocument;

        public static string Id
        {
            get { return @"DokumentierenPerspective"; }
        }

        public override string Displayname
        {
            get { return "Dokumentieren"; }
        }

        public override void OnActivation(Perspective altePerspektive)
        {
            base.OnActivation(altePerspektive);
        }
    }
}
