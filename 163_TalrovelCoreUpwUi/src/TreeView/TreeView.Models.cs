/*
 * Defines three selection levels, with nullable annotations enabled.
 */
#nullable enable



namespace Talrovel.Core.Upw.Ui.TreeView
{
    public enum SelectionLevel
    {
        Level1,
        Level2,
        Level3
    }
}
