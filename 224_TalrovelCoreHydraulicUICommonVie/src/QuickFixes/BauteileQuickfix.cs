/*
 * Base for quickfixes that point at pipe-network parts. The target is set either from an exception
 * through SetTargetFromObject or by assigning RohrnetzBauteile directly. Assigning parts first
 * replaces generated parts with the drawn parts behind them, then derives CadHandles from each
 * remaining part's HauptBauteil.ObjectId. Setting RohrnetzBauteile therefore overwrites any
 * earlier CadHandles, while setting CadHandles afterwards leaves the parts as they are.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Common.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes
{
    public class BauteileQuickfix : QuickFix
    {
        private IEnumerable<IRohrnetzBauteil> _rohrnetzBauteile = Enumerable.Empty<IRohrnetzBauteil>();

        public IEnumerable<string> CadHandles { get; set; }

        /// <summary>
        /// WICHTIG: Generierte Bauteile werden ersetzt durch die zugehörigen gezeichneten Bauteilen!
        /// </summary>
        public virtual IEnumerable<IRohrnetzBauteil> RohrnetzBauteile
        {
            get { return _rohrnetzBauteile; }
            set
            {
                // ToArray fixes the replaced parts once, so the lazy Select below always reads the
                // same parts.
                _rohrnetzBauteile = ErsetzeGenerierteBauteileDurchZugehörigeGezeichneteBauteile(value).ToArray();
                CadHandles = _rohrnetzBauteile.Select(bauteil => bauteil.HauptBauteil.ObjectId);
            }
        }

        public BauteileQuickfix(string text, string description, Action executeAction) 
            : base(text, description, executeAction)
        {
            CadHandles = Enumerable.Empty<string>();
        }

        public override void SetTargetFromObject(object exception)
        {
            if (exception is InvalidBauteilException invalidBauteilException)
            {
                RohrnetzBauteile = invalidBauteilException.RohrnetzBauteile;
                return;
            }
            if (exception is InvalidDrawingObjectException invalidDrawingObjectException)
            {
                // A drawing-object error may carry several handles or only one, and a single
                // handle is wrapped in a one-element array. RohrnetzBauteile is not touched here,
                // so it keeps its earlier value, which is empty by default.
                if (invalidDrawingObjectException.CadHandles != null) CadHandles = invalidDrawingObjectException.CadHandles;
                else CadHandles = new []{invalidDrawingObjectException.CadHandle};
            }
        }

        /// <summary>
        /// Replaces each input part on its own and merges the results. Distinct drops a drawn part
        /// reached from two inputs: generated parts G1 and G2 that are both connected to drawn part
        /// A yield A once.
        /// </summary>
        private IEnumerable<IRohrnetzBauteil> ErsetzeGenerierteBauteileDurchZugehörigeGezeichneteBauteile(IEnumerable<IRohrnetzBauteil> rohrnetzBauteile)
        {
            List<IRohrnetzBauteil> result = new List<IRohrnetzBauteil>();
            foreach (IRohrnetzBauteil rohrnetzBauteil in rohrnetzBauteile)
            {
                result.AddRange(rohrnetzBauteil.ErsetzeGenerierteBauteileDurchZugehörigeGezeichneteBauteile());
            }

            return result.Distinct();
        }
    }
}
