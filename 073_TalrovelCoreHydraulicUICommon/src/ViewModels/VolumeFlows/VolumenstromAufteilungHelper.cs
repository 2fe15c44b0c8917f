/*
 * One row in a volume-flow split display: name, formula symbol, tooltip, flow, share and an
 * optional flow path. The highlight command can run only while a flow path is set. Running it
 * passes that path to the callback given at construction.
 */
using System;
using System.Windows;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Ui.Wpf.Commands;


namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.VolumeFlows
{
    public class VolumenstromAufteilungHelper
    {
        private readonly Action<IAusgelegterFließweg> _selectFließwegAction;

        public VolumenstromAufteilungHelper(VolumenstromArt volumenstromArt,
            Action<IAusgelegterFließweg> selectFließwegAction)
        {
            VolumenstromArt = volumenstromArt;
            _selectFließwegAction = selectFließwegAction;
            // The CanExecute lambda reads Fließweg each time it is evaluated, so it follows the
            // current path.
            HighlightComponentCommand = new DelegateCommand(OnHighlight, () => Fließweg != null);
        }

        public VolumenstromArt VolumenstromArt { get; }

        public string Bezeichnung { get; set; }

        public string Formelzeichen { get; set; }

        public string ToolTip { get; set; }

        public Volumenstrom Volumenstrom { get; set; }

        public Verhältnis Anteil { get; set; }

        public bool FließwegUngleichNull => Fließweg != null;

        public DelegateCommand HighlightComponentCommand { get; set; }

        public Visibility ButtonVisibility { get; set; }

        public IAusgelegterFließweg Fließweg { get; set; }

        private void OnHighlight()
        {
            // Checked again so that calling the command directly without a path does nothing.
            if (Fließweg != null)
            {
                _selectFließwegAction.Invoke(Fließweg);
            }
        }
    }
}
