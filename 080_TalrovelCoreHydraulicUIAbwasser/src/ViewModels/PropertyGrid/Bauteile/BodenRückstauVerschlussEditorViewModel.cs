/*
 * Gives the property-grid editor typed access to the schmutzwasser-side backflow closure it edits.
 * It adds no editable properties of its own.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// Editor für schmutzwasserseitige Rückstauverschlüsse
    /// </summary>
    internal class BodenRückstauVerschlussEditorViewModel : EntwässerungsObjektEditorViewModel
    {
        /// <summary>
        /// Das bearbeitete Bauteil
        /// </summary>
        protected BodenRückstauVerschluss BodenRückstauVerschluss
        {
            // A hard cast, so an InvalidCastException is thrown if the editor's Model is of any
            // other type.
            get { return (BodenRückstauVerschluss)Model; }
        }
    }
}
