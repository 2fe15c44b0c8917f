/*
 * Creates an entity of the named class through the drawing's entity factory, builds its symbol and
 * links the two, then lets the symbol add itself to the drawing interactively.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Common.Exceptions;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class AddEntityInteractiveFunction : DrawingFunction
    {
        private readonly string _entityClass;

        public AddEntityInteractiveFunction(ICadEditor cadEditor, string entityClass) : base(cadEditor)
        {
            _entityClass = entityClass;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            var entity = CadEditor.Drawing.GetEntityRepository().EntityFactory.CreateEntity(_entityClass);
            var symbol = entity.CreateSymbol();
            symbol.SetDataEntity(entity);

            try
            {
                // Success only when the symbol reports that it was added; a false result falls
                // through to Cancel.
                if (symbol.AddToDrawingInteractive(CadEditor))
                    return DrawingFunctionReturnValue.Success;
            }
            catch (InvalidUserOperationException ex)
            {
                // An InvalidUserOperationException is shown as a warning box with its own title
                // and message and then counts as Cancel; other exceptions are not caught here.
                var messBox = new MessageBox();
                messBox.Show(ex.Message, 
                    ex.Title, TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Warning, TalrovelMessageBoxResult.OK,
                    null);
            }

            return DrawingFunctionReturnValue.Cancel;
        }
    }
}
