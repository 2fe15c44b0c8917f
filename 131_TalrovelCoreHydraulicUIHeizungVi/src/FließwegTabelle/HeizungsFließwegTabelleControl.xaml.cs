using System.CodeDom.Compiler;
using System.Windows;
using Talrovel.Core.Hydraulic.UI.Common.Views.FließwegTabelle;
using Telerik.Windows.Controls;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.FließwegTabelle
{
    /// <summary>
    /// Die HeizungsFließwegTabelleControl stellt per Haus den Fließweg (alle Rohrleitungen) inkl.
    /// aller darin enthaltenden Zwischenbauteile (Mischer, Filter, ...) dar.
    ///
    /// Datensatz ist immer ein Bauteil (Rohrleitung oder eine der Zwischenbauteile)
    /// </summary>
    public partial class HeizungsFließwegTabelleControl : FließwegTabelleTemplateBasisControl
    {
        /// <summary>
        /// The base class works on the grid returned here; its Loaded, DataContextChanged and
        /// SelectionChanged handlers are wired in the XAML.
        /// </summary>
        protected override RadGridView GetGridViewControl()
        {
            return HeizungsFließwegGrid;
        }

        #region Konstruktor

        /// <summary>
        /// The grid exists only after InitializeComponent, so GetGridViewControl returns null
        /// before then.
        /// </summary>
        public HeizungsFließwegTabelleControl()
        {
            InitializeComponent();
        }

        #endregion
    }
}
