/*
 * Calls RotateAroundCenterOfConnection(180) on the RohrnetzEntity behind each handle in the
 * solution's "ids" parameter, all inside one CAD transaction. Afterwards it redraws the editor and
 * marks the problem as solved.
 */
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.QuickFixes.Properties;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixTo("RotateComponent", false)]
    class RotateComponentQuickfix : QuickFix
    {
        private readonly ICadEditor _cadEditor;

        #region Constructors

        public RotateComponentQuickfix(ICadEditor cadEditor)
        {
            this._cadEditor = cadEditor;            
        }

        #endregion

        #region Properties

        #region Overrides of QuickFix

        public override string Text => Resources.RotateComponentQuickfix_Bauteil_drehen;

        public override string Description => Resources.RotateComponentQuickfix_Dreht_das_Bauteil_um_180_Grad;

        #endregion

        #endregion

        #region Overrides of QuickFix

        public override void Execute(object parameter)
        {
            var handles = Converter.IdsFromString(GetSolutionParameter("ids"));

            using (var tr = new CadTransaction(_cadEditor.Drawing))
            {
                foreach (var handle in handles)
                {
                    // The repository is fetched again on every iteration, and the typed GetEntity
                    // result is used directly, so each handle must resolve to a RohrnetzEntity.
                    var rohrnetzEntity = _cadEditor.Drawing.GetEntityRepository().GetEntity<RohrnetzEntity>(new CadHandle(handle));
                    rohrnetzEntity.RotateAroundCenterOfConnection(180);
                }
                
                tr.CommitTransaction();
            }

            // Redraw follows the commit, so the editor draws the rotated state.
            _cadEditor.Redraw();
            HasProblemBeenSolved = true;
        }

        #endregion
    }
}
