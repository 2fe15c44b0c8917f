/*
 * Quickfix that marks the faulty parts of an InvalidBauteilException or the objects of an
 * InvalidDrawingObjectException. The target is filled either by SetTargetFromObject or by
 * SetBauteile, and both go through the base class's replacement of generated parts. Execute hands
 * the parts and CadHandles to IBauteilAnzeigeService.ShowError and then runs the base action.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Services.QuickFixes;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Extensions;
using Microsoft.Practices.Unity;
using Talrovel.Common.Exceptions;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes
{
    [ApplyQuickfixTo(typeof(InvalidBauteilException))]
    [ApplyQuickfixTo(typeof(InvalidDrawingObjectException))]
    internal class ShowBauteileQuickfix : BauteileQuickfix, IShowBauteileQuickfix
    {
        private readonly IBauteilAnzeigeService _bauteilAnzeigeService;
        private bool _mustShowTeilstreckenBauteileToolView;

        /// <summary>
        /// Unity uses this constructor, while the other one wraps an IComponentSelectionService in
        /// a new BauteilAnzeigeService. Both chain to the private constructor, which sets the text,
        /// the description and SortId 0.
        /// </summary>
        [InjectionConstructor]
        public ShowBauteileQuickfix(IBauteilAnzeigeService bauteilAnzeigeService) 
            : this()
        {
            _bauteilAnzeigeService = bauteilAnzeigeService;
        }

        public ShowBauteileQuickfix(IComponentSelectionService componentSelectionService)
            : this()
        {
            _bauteilAnzeigeService = new BauteilAnzeigeService(componentSelectionService);
        }

        private ShowBauteileQuickfix() 
            : base("Anzeigen", "Markiert die Bauteile", null)
        {
            SortId = 0;
        }

        public override void Execute(object parameter)
        {
            // Passes no value for whether the handles share a flow path. CadHandles go in as extra
            // object ids; after SetBauteile they are the ObjectIds of the same parts.
            _bauteilAnzeigeService.ShowError(RohrnetzBauteile,null,CadHandles);
            base.Execute(parameter);
        }

        /// <summary>
        /// Returns this instance so the call can be chained, and params lets the parts be passed
        /// one by one.
        /// </summary>
        public IRohrnetzBauteileQuickFix SetBauteile(params IRohrnetzBauteil[] fehlerhafteBauteile)
        {
            RohrnetzBauteile = fehlerhafteBauteile;
            return this;
        }

        public override void SetTargetFromObject(object exception)
        {
            if(exception is InvalidBauteilException exc)
            {
                _mustShowTeilstreckenBauteileToolView = exc.ShowTeilstreckenBauteileToolView;
            }

            // The base call then sets the parts or handles from the same exception.
            base.SetTargetFromObject(exception);
        }
    }
}
