/*
 * Plain mutable record that pairs a Name with a DatanormLink and a ProduktFolgeInfo, and has no
 * logic.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.ProduktZuweisung;

internal class ProduktfolgenArtikel
{
    public string Name { get; set; }

    public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get; set; }

    public ProduktFolgeInfo ProduktFolgeInfo { get; set; }
}
