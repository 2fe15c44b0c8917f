/*
 * Holds rainfall-intensity data for display. Regenspende is a fixed set of six doubles: for the 2,
 * 5 and 100 year return periods, an intensity and a corrected intensity. RegenspendenInfoViewModel
 * wraps one event, made of duration, return period and intensity. Its text property goes through a
 * globalizer in litres per second per hectare. The globalizer reads the intensity through a getter
 * and writes it back through SetRegenspende, so text edits update the value and raise the change
 * notification.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.DomainTypes.Globalization;
    using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
    using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;

    using GeometrieRegenspende = Talrovel.Common.Domaintypes.Geometrie.Regenspende;

    /// <summary>
    /// All values are get-only, so an instance never changes after construction; the type itself
    /// fixes no unit.
    /// </summary>
    public class Regenspende
    {
        public Regenspende(
            double regenspende2Jahre,
            double regenspende2JahreKorrigiert,
            double regenspende5Jahre,
            double regenspende5JahreKorrigiert,
            double regenspende100Jahre,
            double regenspende100JahreKorrigiert)
        {
            Regenspende2Jahre = regenspende2Jahre;
            Regenspende2JahreKorrigiert = regenspende2JahreKorrigiert;
            Regenspende5Jahre = regenspende5Jahre;
            Regenspende5JahreKorrigiert = regenspende5JahreKorrigiert;
            Regenspende100Jahre = regenspende100Jahre;
            Regenspende100JahreKorrigiert = regenspende100JahreKorrigiert;
        }

        public double Regenspende2Jahre { get; }

        public double Regenspende2JahreKorrigiert { get; }

        public double Regenspende5Jahre { get; }
        public double Regenspende5JahreKorrigiert { get; }
        public double Regenspende100Jahre { get; }
        public double Regenspende100JahreKorrigiert { get; }
    }

    public class RegenspendenInfoViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Converts between the intensity and its localized text; both directions go through
        /// RegenspendeHelper.
        /// </summary>
        private readonly RegenspendenLtrProSekHaGlobalizer _gRegenspende;

        public int RegendauerInMinuten { get; }
        public int Jährlichkeit { get; }
        public string RegenspendeString
        {
            get => _gRegenspende.StringValue;
            set => _gRegenspende.StringValue = value;
        }

        /// <summary>
        /// Setting this directly raises no notification; SetRegenspende is the path that tells the
        /// view.
        /// </summary>
        public GeometrieRegenspende RegenspendeHelper { get; set; }

        public void SetRegenspende(GeometrieRegenspende value)
        {
            // The same value arriving again leaves the state as it is and raises no change
            // notification.
            if (RegenspendeHelper == value)
            {
                return;
            }

            RegenspendeHelper = value;
            OnPropertyChanged(nameof(RegenspendeString));
        }

        public RegenspendenInfoViewModel(RegenspendenInfo info)
        {
            RegendauerInMinuten = info.RegendauerInMinuten;
            Jährlichkeit = info.Jährlichkeit;
            RegenspendeHelper = info.Regenspende;

            // The lambda reads RegenspendeHelper on each call, so the globalizer always uses the
            // current value, not the one at construction.
            _gRegenspende = new RegenspendenLtrProSekHaGlobalizer(() => RegenspendeHelper, SetRegenspende);
        }

        public RegenspendenInfoViewModel(int regendauerInMinuten, int jährlichkeit, double regenspende)
        {
            RegendauerInMinuten = regendauerInMinuten;
            Jährlichkeit = jährlichkeit;
            // The plain double is taken as litres per second per hectare.
            RegenspendeHelper = GeometrieRegenspende.FromInLtrProSekHa(regenspende);

            _gRegenspende = new RegenspendenLtrProSekHaGlobalizer(() => RegenspendeHelper, SetRegenspende);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            // The resource format must take its placeholders in this order: duration, return
            // period, formatted intensity, then the unit from the shared globalizer.
            return string.Format(
                Resources.RegenspendenInfoVM_ToString,
                RegendauerInMinuten,
                Jährlichkeit,
                RegenspendeString,
                RegenspendenLtrProSekHaGlobalizer.Global.Unit);
        }
    }
}
