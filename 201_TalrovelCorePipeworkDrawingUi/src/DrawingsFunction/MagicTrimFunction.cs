/*
 * Trims pipe segments in a loop. Each pass lets the user pick a RohrsegmentEntity, keeps the
 * picked point, and calls MagicTrimService.Trim with the drawing, the entity and that point. The
 * loop ends when a pick yields no entity or no point. GetUserInput fills the two fields that Trim
 * reads, so it must run before each call. The command reports Success even when the first pick
 * yields nothing.
 */
namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    using Core.EntityModel.Pipework.Entities;
    using Core.EntityModel.Pipework.Services;
    using Core.CadApi;
    using EntityModel;
    using Teigha.Geometry;

    public class MagicTrimFunction : DrawingFunction
    {
        private Point3d _clickPoint;
        private RohrsegmentEntity _selectedRohrsegmentEntity;

        public MagicTrimFunction(ICadEditor cadEditor)
            : base(cadEditor)
        {
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            var service = new MagicTrimService();

            while (GetUserInput())
            {
                service.Trim(CadEditor.Drawing, _selectedRohrsegmentEntity, _clickPoint);
            }

            return DrawingFunctionReturnValue.Success;
        }

        /// <summary>
        /// Returns false, ending the loop, when nothing is selected or the selection carries no
        /// click point. A new repository and entity editor are created for every pick.
        /// </summary>
        private bool GetUserInput()
        {
            ICadEntityRepository repository = CadEditor.Drawing.GetEntityRepository();
            var cadEntityEditor = new CadEntityEditor(CadEditor, repository);
            _selectedRohrsegmentEntity = cadEntityEditor.StartSelectEntity<RohrsegmentEntity>("Die zu stutzende Linie auswählen");


            if (_selectedRohrsegmentEntity == null)
            {
                return false;
            }
            if (!_selectedRohrsegmentEntity.SelectedByPoint.HasValue)
            {
                return false;
            }
            _clickPoint = _selectedRohrsegmentEntity.SelectedByPoint.Value;

            return true;
        }
    }
}
