/*
 * Code-behind for the Vakuum section table; it supplies AbwasserTeilstreckenGrid to the base table
 * logic through GetGridViewControl, which returns a grid only after InitializeComponent has built
 * it.
 */
using System.Windows;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenTabelle;
using JetBrains.Annotations;
using Telerik.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.TeilstreckenTabelle
{
    public partial class VakuumTeilstreckenTabellenControl
    {
        [NotNull]
        protected override RadGridView GetGridViewControl()
        {
            return AbwasserTeilstreckenGrid;
        }

        public VakuumTeilstreckenTabellenControl()
        {
            InitializeComponent();
        }
    }
}
