/*
 * Dialog state for entering a kv value directly or computing it from flow rate and pressure loss.
 * Each quantity is edited as a string through a globalizer that reads and writes the typed
 * property via getter and setter delegates. When calculation mode is on, a new flow or pressure
 * loss recomputes kv. The indexer range-checks each string field, and OK is allowed only when the
 * dialog is valid.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.UI.Fluid.Properties;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile
{
    public class KvWertBerechnungDialogViewModel : TalrovelDialogViewModel
    {
        private bool _isKvWertBerechnen;
        private readonly VolumenstromM3HGlobalizer _gVolumenstromGlobalizer;
        private readonly DruckverlustBarGlobalizer _gDruckVerlustGlobalizer;
        private readonly KvWertM3HGlobalizer _gKvWertGlobalizer;

        public KvWertBerechnungDialogViewModel()
        {
            // Strings written by the UI reach the Set methods through these delegates, which raise
            // notification and recalculate. Assigning the typed auto-properties directly skips
            // both.
            _gVolumenstromGlobalizer = new VolumenstromM3HGlobalizer(() => Volumenstrom, v => SetVolumenstrom(v));
            _gDruckVerlustGlobalizer = new DruckverlustBarGlobalizer(() => DruckVerlust, v => SetDruckVerlust(v));
            _gKvWertGlobalizer = new KvWertM3HGlobalizer(() => KvWert, v => SetKvWert(v));
        }

        private void SetVolumenstrom(Volumenstrom value)
        {
            // The equality check skips notification and recalculation when the value has not
            // changed.
            if (Volumenstrom == value)
                return;

            Volumenstrom = value;
            OnPropertyChanged(nameof(VolumenstromInM3PerHourString));
            // Recalculation is skipped unless IsKvWertBerechnen is true.
            BerechneKvWert();
        }

        private void SetDruckVerlust(DruckVerlust value)
        {
            if (DruckVerlust == value)
                return;

            DruckVerlust = value;
            OnPropertyChanged(nameof(DruckVerlustInBarString));
            BerechneKvWert();
        }

        private void SetKvWert(KvWert value)
        {
            if (KvWert == value)
                return;

            KvWert = value;
            // Unlike the other two setters, this one never recalculates, so writing kv cannot
            // start a loop back into BerechneKvWert.
            OnPropertyChanged(nameof(KvWertInM3PerHourString));
        }

        public string VolumenstromInM3PerHourString { get => _gVolumenstromGlobalizer.StringValue; set => _gVolumenstromGlobalizer.StringValue = value; }

        public string DruckVerlustInBarString { get => _gDruckVerlustGlobalizer.StringValue; set => _gDruckVerlustGlobalizer.StringValue = value; }

        public string KvWertInM3PerHourString { get => _gKvWertGlobalizer.StringValue; set => _gKvWertGlobalizer.StringValue = value; }

        public Volumenstrom Volumenstrom { get; set; }

        public DruckVerlust DruckVerlust { get; set; }

        public KvWert KvWert { get; set; }

        private void BerechneKvWert()
        {
            if (IsKvWertBerechnen)
            {
                var kvWert = HydraulicCalculator.BerechneKvWert(DruckVerlust, Volumenstrom);
                SetKvWert(kvWert);
            }
        }

        public override string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case nameof(KvWertInM3PerHourString):

                        // The bounds are exclusive comparisons, so 0.001 and 100000 m³/h are
                        // accepted while 0.0005 m³/h returns the error message.
                        if (KvWert < KvWert.FromM3ProH(0.001) || KvWert > KvWert.FromM3ProH(100000))
                            return Resources.KvWertBerechnungDialogViewModel_KvWert_Bereichsprüfung_ErrorMessage;
                        break;

                    case nameof(DruckVerlustInBarString):

                        // The accepted pressure loss range runs from 0.0001 to 1000 bar, endpoints
                        // included.
                        if (DruckVerlust < DruckVerlust.FromBar(0.0001) || DruckVerlust > DruckVerlust.FromBar(1000))
                            return Resources.KvWertBerechnungDialogViewModel_Druckverlust_Bereichsprüfung_ErrorMessage;
                        break;

                    case nameof(VolumenstromInM3PerHourString):

                        // Flow uses the same 0.001 to 100000 m³/h range as kv.
                        if (Volumenstrom < Volumenstrom.FromM3ProH(0.001) || Volumenstrom > Volumenstrom.FromM3ProH(100000))
                            return Resources.KvWertBerechnungDialogViewModel_Volumenstrom_Bereichsprüfung_ErrorMessage;
                        break;
                }

                // Other columns, and in-range values, fall through to the base validation.
                return base[columnName];
            }
        }

        public bool IsKvWertBerechnen
        {
            get => _isKvWertBerechnen;
            set
            {
                if (_isKvWertBerechnen != value)
                {
                    _isKvWertBerechnen = value;
                    OnPropertyChanged(nameof(IsKvWertBerechnen));

                    // Leaving calculation mode resets flow and pressure loss to 1 but keeps the
                    // current kv value. The setter methods raise change notification for the
                    // string properties.
                    if (!_isKvWertBerechnen)
                    {
                        SetVolumenstrom(Volumenstrom.FromM3ProH(1));
                        SetDruckVerlust(DruckVerlust.FromBar(1));
                    }
                    else
                    {
                        // Switching calculation on recomputes kv at once from the current flow and
                        // pressure loss.
                        BerechneKvWert();
                    }
                }
            }
        }

        protected override bool CanOk()
        {
            // The base check is still called, but its return value is ignored; only IsValid
            // decides whether OK is enabled.
            base.CanOk();

            return IsValid;
        }
    }
}
