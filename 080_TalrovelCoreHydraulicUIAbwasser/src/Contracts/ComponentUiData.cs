/*
 * Immutable UI data for one selectable component: an id, tooltip, bitmap and layer names set once
 * in the constructor, plus a mutable check state.
 */
using System.Diagnostics;
using System.Drawing;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Contracts
{
    /// <summary>
    /// The debugger shows each instance as its id followed by its tooltip text.
    /// </summary>
    [DebuggerDisplay("{ComponentId}: {ToolTipText}")]
    public class ComponentUiData
    {
        public string ComponentId { get; }

        public string ToolTipText { get; }

        public Bitmap Bitmap { get; }
        public string[] Layers { get; }

        public ComponentUiData(string componentId, string toolTipText, Bitmap bitmap, string[] layers)
        {
            ComponentId = componentId;
            ToolTipText = toolTipText;
            Bitmap = bitmap;
            Layers = layers;
        }

        /// <summary>
        /// This is the only settable member, so a view can toggle selection without rebuilding the
        /// entry.
        /// </summary>
        public bool IsChecked { get; set; }
    }
}
