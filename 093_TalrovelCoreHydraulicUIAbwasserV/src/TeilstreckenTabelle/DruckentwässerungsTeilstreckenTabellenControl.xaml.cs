/*
 * Code-behind for the Druckentwässerung section table; it hands DruckentwässerungsTeilstreckenGrid
 * to the base table logic through GetGridViewControl, which is only non-null once
 * InitializeComponent has run.
 */
using System.Windows;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenTabelle;
using JetBrains.Annotations;
using Telerik.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.TeilstreckenTabelle
{
    public partial class DruckentwässerungsTeilstreckenTabellenControl
    {
        [NotNull]
        protected override RadGridView GetGridViewControl()
        {
            return DruckentwässerungsTeilstreckenGrid;
        }

        public DruckentwässerungsTeilstreckenTabellenControl()
        {
            InitializeComponent();
        }
    }
}
