/*
 * Builds a quick-fix factory by registering a creator delegate for each quick-fix type, keyed by
 * that type. Each delegate builds its fix from the injected CAD editor, the component and
 * perspective selection services, and the drawing-functions factory. The constructor only
 * registers delegates, so no fix is built here. Values such as cadEditor.Drawing and
 * drawingFunctionsFactory() are read each time a creator runs, not when this factory is
 * constructed.
 */
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.CadApi;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.QuickFixes.CadApi.QuickFixes;

namespace Talrovel.Core.QuickFixes.CadApi
{
    public class CadApiQuickFixFactory : QuickFixFactory
    {
        /// <summary>
        /// drawingFunctionsFactory is a delegate, not an instance. Every creator that calls it
        /// directly gets a fresh result each time that creator builds a fix.
        /// </summary>
        public CadApiQuickFixFactory(ICadEditor cadEditor,IComponentSelectionService componentSelectionService, IPerspectiveSelectionService perspectiveSelectionService, System.Func<IDrawingFunctions> drawingFunctionsFactory)
        {
            
            RegisterQuickFixCreator(typeof(RotateComponentQuickfix), () => new RotateComponentQuickfix(cadEditor));
            RegisterQuickFixCreator(typeof(SwitchSw2LtQuickfix), () => new SwitchSw2LtQuickfix(cadEditor,perspectiveSelectionService));
            RegisterQuickFixCreator(typeof(ShowAndZoomNextEntityQuickFix), () => new ShowAndZoomNextEntityQuickFix(componentSelectionService));
            RegisterQuickFixCreator(typeof(RemoveEntityQuickFix), () => new RemoveEntityQuickFix(cadEditor.Drawing, perspectiveSelectionService));
            RegisterQuickFixCreator(typeof(RemoveEntityNonSmartQuickFix), () => new RemoveEntityNonSmartQuickFix(cadEditor.Drawing, perspectiveSelectionService));
            // The drawing functions are fetched anew on every interactive add call the fix makes,
            // not once when the fix is created.
            RegisterQuickFixCreator(typeof(AddComponentQuickFix), () => new AddComponentQuickFix(componentSelectionService, perspectiveSelectionService, (symbolId, dinMode) => drawingFunctionsFactory().AddComponentInteractive(symbolId, dinMode)));
            // Only the Gewerk value of the drawing functions is passed, read once when this fix is
            // created.
            RegisterQuickFixCreator(typeof(ReplaceComponentQuickFix), () => new ReplaceComponentQuickFix(cadEditor.Drawing, drawingFunctionsFactory().Gewerk));
            RegisterQuickFixCreator(typeof(ReplaceBendsQuickFix), () => new ReplaceBendsQuickFix(cadEditor.Drawing, perspectiveSelectionService));
            RegisterQuickFixCreator(typeof(ExchangeComponentQuickFix), () => new ExchangeComponentQuickFix(cadEditor.Drawing, drawingFunctionsFactory().Gewerk));
            RegisterQuickFixCreator(typeof(AddPipeQuickFix), () => new AddPipeQuickFix(cadEditor.Drawing, componentSelectionService, perspectiveSelectionService, drawingFunctionsFactory()));
            // Here and in the reference-point and level-frame fixes, the drawing call is wrapped
            // in a parameterless lambda, so it runs only when the fix invokes that delegate.
            RegisterQuickFixCreator(typeof(EditBuildingDataQuickFix), () => new EditBuildingDataQuickFix(() => drawingFunctionsFactory().EditBuildingData()));
            RegisterQuickFixCreator(typeof(EditEntityQuickFix), () => new EditEntityQuickFix(cadEditor.Drawing));
            RegisterQuickFixCreator(typeof(AddReferencePointQuickFix), () => new AddReferencePointQuickFix(() => drawingFunctionsFactory().CreateReferencePoint(),perspectiveSelectionService));
            RegisterQuickFixCreator(typeof(AddEtageQuickFix), () => new AddEtageQuickFix(() => drawingFunctionsFactory().CreateLevelFrame()));
            RegisterQuickFixCreator(typeof(SetZToZeroForRohrnetzEntitiesQuickFix), () => new SetZToZeroForRohrnetzEntitiesQuickFix(cadEditor.Drawing));
            RegisterQuickFixCreator(typeof(SetZToZeroForRohrsegmentEntitiesQuickFix), () => new SetZToZeroForRohrsegmentEntitiesQuickFix(cadEditor.Drawing));
            RegisterQuickFixCreator(typeof(ShowMarkersQuickFix), () => new ShowMarkersQuickFix(cadEditor));
            RegisterQuickFixCreator(typeof(CreateBypassQuickfix), () => new CreateBypassQuickfix(cadEditor));
            RegisterQuickFixCreator(typeof(ModifyVerticalPipesQuickfix), () => new ModifyVerticalPipesQuickfix(cadEditor, drawingFunctionsFactory(), perspectiveSelectionService));
            RegisterQuickFixCreator(typeof(EraseCadObjectQuickFix), () => new EraseCadObjectQuickFix(cadEditor.Drawing));
            RegisterQuickFixCreator(typeof(HighlightHandleQuickFix), () => new HighlightHandleQuickFix(cadEditor,componentSelectionService,perspectiveSelectionService));
        }
    }
}
