/*
 * Erases the raw CAD objects whose handles arrive in the solution's "ids" parameter, all inside
 * one CAD transaction that is committed after the loop. Each handle is resolved with
 * TryGetCadObject, so a handle with no object is passed over instead of raising an error.
 */
using System.Collections.Generic;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.CadApi;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixTo("EraseCadObject", false)]
    class EraseCadObjectQuickFix : QuickFix
    {
        private readonly IDrawing _drawing;

        #region Constructors
        
        public EraseCadObjectQuickFix(IDrawing drawing)
        {
            this._drawing = drawing;
        }
        
        #endregion

        #region Properties

        #region Overrides of QuickFix

        /// <summary>
        /// Text and Description are literal strings here, not entries from Resources.
        /// </summary>
        public override string Text => "Löschen";

        public override string Description => "Löscht alle fehlerhaften Objekte.";

        #endregion
        
        #endregion

        #region Overrides of QuickFix

        public override void Execute(object parameter)
        {
            var handles = Converter.IdsFromString(GetSolutionParameter("ids"));

            using (var tr = new CadTransaction(_drawing))
            {
                TryDeleteHandles(handles);
                tr.CommitTransaction();
            }
        }

        #endregion

        #region private Methods

        /// <summary>
        /// HasProblemBeenSolved is overwritten for each handle, so after the loop it reflects only
        /// the last one. For example, with handle A (found) followed by handle B (missing), the
        /// flag ends false even though A was erased. An empty list leaves the flag untouched.
        /// </summary>
        private void TryDeleteHandles(IEnumerable<string> handlesToDelete)
        {
            foreach (var handle in handlesToDelete)
            {
                var obj = this._drawing.CadObjects.TryGetCadObject(new CadHandle(handle));

                if (obj != null)
                {
                    _drawing.CadObjects.Erase(obj);
                    HasProblemBeenSolved = true;
                }
                else
                {
                    HasProblemBeenSolved = false;
                }
            }
        }

        #endregion
    }
}
