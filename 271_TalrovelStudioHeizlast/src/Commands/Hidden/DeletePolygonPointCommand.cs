/*
 * Deletes one polygon point from a ceiling or floor component. GetUserInput asks for the component
 * only while _SelectedEntity is still null, then asks for a point each time. ExecuteNonInteractive
 * erases that point and redraws the component. The command is marked auto-repeat, so if the same
 * instance runs again the component stays selected and only a new point is asked for.
 */
using Talrovel.Core.EntityModel;
using Talrovel.Core.CadApi;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    /// <summary>
    /// Löscht einen Polygonpunkt einer Decke oder eines Bodens
    /// </summary>
    [CommandRegistration("DeletePolygonPointCommand",  CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter), Hidden = true)]
    class DeletePolygonPointCommand : HeizlastCommand
    {
        /// <summary>
        /// Set by the first successful selection and never cleared here, so later runs of this
        /// instance skip the component prompt.
        /// </summary>
        private HorizontalesBauteilEntity _SelectedEntity;
        private Point3d? _DeletingPoint;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DeletePolygonPointCommand()
        {
            IsAutoRepeatCommand = true;
        }

        public override void ExecuteNonInteractive()
        {
            // Relies on GetUserInput having returned true, which requires _DeletingPoint to have a
            // value.
            _SelectedEntity.ErasePolygonPoint(_DeletingPoint.Value);
            _SelectedEntity.UpdateDrawing(true);
        }

        public override bool GetUserInput()
        {
            var cadEntityEditor = new CadEntityEditor(CadEditor, EntityRepository);

            if (_SelectedEntity == null)
            {
                _SelectedEntity = cadEntityEditor.StartSelectEntity<HorizontalesBauteilEntity>("Decke oder Boden auswählen");
            }

            // Checked again because the selection prompt can return null when the user cancels.
            if (_SelectedEntity == null)
            {
                return false;
            }

            _DeletingPoint = CadDocument.UserActions.StartOnePointSelection("Zu löschender Polygonpunkt?");

            return _DeletingPoint.HasValue;
        }
    }
}
