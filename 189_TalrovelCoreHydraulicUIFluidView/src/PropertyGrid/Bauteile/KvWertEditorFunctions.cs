/*
 * Opens the kv calculation dialog with preset values and returns the kv value the user accepts.
 * The dialog is reset to manual mode, kv is preset from the old value or to 1 m³/h, and flow and
 * pressure loss are preset to 1. A separate helper parses a typed kv string.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.UiServices.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile
{
    public class KvWertEditorFunctions
    {
        private readonly IDialogViewer<KvWertBerechnungDialogViewModel> _kvWertBerechnungDialogViewer;

        public KvWertEditorFunctions(IDialogViewer<KvWertBerechnungDialogViewModel> kvWertBerechnungDialogViewer)
        {
            _kvWertBerechnungDialogViewer = kvWertBerechnungDialogViewer;
        }

        public KvWert? ShowKvWertBerechnungDialog(KvWert? alterKvWert)
        {
            var vm = _kvWertBerechnungDialogViewer.ViewModel;
            // Setting this first means any reset it triggers runs with calculation off, so it
            // cannot overwrite the kv preset assigned next.
            vm.IsKvWertBerechnen = false;
            if (alterKvWert != null)
                vm.KvWert = (KvWert)alterKvWert;
            else
                vm.KvWert = KvWert.FromM3ProH(1);
            // These direct assignments bypass the dialog's setter methods, so they raise no change
            // notification and do not recalculate kv.
            vm.Volumenstrom = Volumenstrom.FromM3ProH(1);
            vm.DruckVerlust = DruckVerlust.FromBar(1);
            // Returns null when the dialog is cancelled, so the caller can keep its old value.
            if (_kvWertBerechnungDialogViewer.ShowDialog())
                return vm.KvWert;
            return null;
        }

        /// <summary>
        /// Reads a kv value typed in m³/h, as the property grid shows it.
        /// </summary>
        public static KvWert GetKvWertFromStringInM3PerHour(string kvWertInM3PerHour)
        {
            // double.Parse uses the current culture and throws FormatException on text it cannot
            // read and ArgumentNullException on null.
            return KvWert.FromM3ProH(double.Parse(kvWertInM3PerHour));
        }
    }
}
