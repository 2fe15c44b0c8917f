/*
 * Selects whether the discharge-coefficient editor creates, edits or renames an entry.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor
{
    public enum AbflussBeiwertEditorMode
    {
        New,
        Edit,
        Rename,
    }
}
