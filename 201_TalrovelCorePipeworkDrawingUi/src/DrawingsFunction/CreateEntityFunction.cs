/*
 * Places entities of one class again and again. Each round creates a new
 * AddEntityInteractiveFunction for the configured class and runs it. The loop continues while a
 * round returns Success, so the first other result, such as Cancel, ends the command and is
 * returned.
 */
using Talrovel.Core.CadApi;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class CreateEntityFunction : DrawingFunction
    {
        private readonly string _entityClass;

        public CreateEntityFunction(ICadEditor cadEditor, string entityClass)
            : base(cadEditor)
        {
            _entityClass = entityClass;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            var resultValue = DrawingFunctionReturnValue.Success;
            while (resultValue == DrawingFunctionReturnValue.Success)
            {
                resultValue = ExecuteIntern();
            }
            return resultValue;
        }

        public DrawingFunctionReturnValue ExecuteIntern()
        {
            var function = new AddEntityInteractiveFunction(CadEditor, _entityClass);
            return function.ExecuteInternal();
        }
    }
}
