/*
 * Extension methods that sort a drawing into schema or floor plan by its DrawingType; a null
 * instance or a null Editor counts as schema.
 */
using Talrovel.Core.CadApi.DrawingInfos;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls.RBZ
{
    internal static class DrawingFunctionsExtensions
    {
        public static bool IstSchemaZeichnung(this IDrawingFunctions drawingFunctions)
        {
            if (drawingFunctions == null)
            {
                return true;
            }
            // When Editor is null, the comparison with plan is unequal, so the result is
            // schema.
            return drawingFunctions.Editor?.Drawing.DrawingInfo.DrawingType != DrawingType.plan;
        }
        /// <summary>
        /// This is the exact opposite of IstSchemaZeichnung for every input, including null
        /// drawingFunctions or a null Editor.
        /// </summary>
        public static bool IstGrundrissZeichnung(this IDrawingFunctions drawingFunctions)
        {
            if (drawingFunctions == null)
            {
                return false;
            }
            return drawingFunctions.Editor?.Drawing.DrawingInfo.DrawingType == DrawingType.plan;
        }
        /// <summary>
        /// A null instance or null Editor counts as internal, so null drawingFunctions gives true.
        /// </summary>
        public static bool IstInternalEditorUndSchema(this IDrawingFunctions drawingFunctions)
        {
            return (!(drawingFunctions?.Editor?.IsExternalCadEditor ?? false) && IstSchemaZeichnung(drawingFunctions));
        }
    }
}
