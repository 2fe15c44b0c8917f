/*
 * Provides the read-only label perspective, which registers two activation behaviors: one resets
 * the selected trade's component selection, and the other applies the label layer-settings file.
 */
using System;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Perspectives;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.Perspectives;

namespace Talrovel.Studio.Dpni.Perspectives
{
    internal class DpniLabelPerspective : CadReadOnlyPerspective, IDpniPerspective
    {
        private const string LayerSettingsToActivate = "LayerSettings_BeschriftenPerspektive.xml";

        public override string Displayname => "Beschriften";
        public static string Id => "DpniLabelPerspective";

        public PerspectiveType PerspectiveType => PerspectiveType.Label;

        /// <summary>
        /// The lambda captures documentContext and reads SelectedTrade each time it runs, not when
        /// the perspective is built.
        /// </summary>
        public DpniLabelPerspective(IApplicationFolders applicationFolders, ICadDocument cadDocument, DocumentContext documentContext) : base(applicationFolders, cadDocument)
        {
            // An empty array that replaces the selection leaves no component selected. This depends on a
            // selected trade with a UI being present.
            AddActivationBehavior(
                new ActivationBehavior(_ => documentContext.SelectedTrade.DpniUi.Selection.SelectComponents(Array.Empty<string>(), DpniSelectionMode.Component, false)));
            AddActivationBehavior(new LayerSettingsActivationBehavior(LayerSettingsToActivate, applicationFolders, cadDocument));
        }
    }
}
