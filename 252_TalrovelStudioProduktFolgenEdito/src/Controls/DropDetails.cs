using Telerik.Windows.DragDrop.Behaviors;

namespace Talrovel.Studio.ProduktFolgenEditor.Controls
{
    /// <summary>
    /// What an article drag carries beside the dragged object: the row it is over, the side of that row and the index
    /// the drop inserts at (filled by the row's drag-over handler, read by the drop handler).
    /// </summary>
    public class DropDetails
    {
        public object CurrentDraggedItem { get; set; }

        public object CurrentDraggedOverItem { get; set; }

        public DropPosition CurrentDropPosition { get; set; }

        public int DropIndex { get; set; }
    }
}
