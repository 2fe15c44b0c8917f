/*
 * Copies the drawing scale into the editor's line type scale, but only when the editor has a
 * drawing and that drawing's DrawingInfo is marked valid.
 */
using Talrovel.Core.CadApi.DrawingInfos;

namespace Talrovel.Core.CadApi.Extensions
{
    public static class EditorExtensions
    {
        public static void WriteEditorInfo(this ICadEditor cadEditor)
        {
            if (cadEditor.Drawing == null)
                return;

            if (!cadEditor.Drawing.DrawingInfo.IsValid)
                return;

            cadEditor.Properties.LineTypeScale = cadEditor.Drawing.DrawingInfo.DrawingScale;
        }
    }
}
