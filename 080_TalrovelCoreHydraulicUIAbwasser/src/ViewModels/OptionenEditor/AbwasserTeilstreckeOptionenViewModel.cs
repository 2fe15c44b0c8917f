/*
 * Wraps one section options entry for editing, showing slope and velocity as culture-dependent
 * strings through globalizer objects and checking them in the per-column error indexer. Each
 * globalizer gets a getter that reads the wrapped entry and a setter that routes through
 * SetGefälle or SetGeschwindigkeit. Those setters write only when the value really changes and
 * then raise a change for the matching string property. Füllungsgrad and TeilstreckenTyp pass
 * straight through to the wrapped entry. The indexer holds slope and fill ratio to the range zero
 * to one, and velocity between a DIN minimum for the section type and a fixed maximum, and leaves
 * every other column to the base.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.ViewModels;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;

public class AbwasserTeilstreckeOptionenViewModel : ViewModelWithModel
{
    private readonly Talrovel.Core.Hydraulic.UI.Abwasser.AbwasserTeilstreckeOptionenViewModel _abwasserTeilstreckeOptionenViewModel;

    /// <summary>
    /// A single upper velocity bound of 5 m/s is shared by all instances, and the maximum message
    /// shows this value in m/s.
    /// </summary>
    private static readonly StrömungsGeschwindigkeit MaxFließgeschwindigkeit = StrömungsGeschwindigkeit.FromMeterProSec(5);

    private VerhältnisCmProMeterGlobalizer _gVerhältnisCmProMeterGlobalizer;

    public AbwasserTeilstreckeOptionenViewModel(Talrovel.Core.Hydraulic.UI.Abwasser.AbwasserTeilstreckeOptionenViewModel abwasserTeilstreckeOptionenViewModel)
    {
        _abwasserTeilstreckeOptionenViewModel = abwasserTeilstreckeOptionenViewModel;

        // The lambda reads the slope from the wrapped entry, and values the globalizer sets come
        // back through SetGefälle, so the entry is the only place the slope is stored here.
        _gVerhältnisCmProMeterGlobalizer = new VerhältnisCmProMeterGlobalizer(() => _abwasserTeilstreckeOptionenViewModel.Gefälle,
            (g) => SetGefälle(g));

        // The velocity globalizer is wired the same way, through SetGeschwindigkeit. Its field is
        // declared further down.
        _gGeschwindigkeitGlobalizer = new StrömungsgeschwindigkeitMsGlobalizer(() => _abwasserTeilstreckeOptionenViewModel.Geschwindigkeit,
            (v) => SetGeschwindigkeit(v));
    }

    public string GefälleString
    {
        get
        {
            return _gVerhältnisCmProMeterGlobalizer.StringValue;
        }
        set
        {
            _gVerhältnisCmProMeterGlobalizer.StringValue = value;
        }
    }

    private void SetGefälle(Verhältnis value)
    {
        // An equal value returns early, so re-entering the same slope raises no change
        // notification.
        if (_abwasserTeilstreckeOptionenViewModel.Gefälle == value)
        {
            return;
        }

        _abwasserTeilstreckeOptionenViewModel.Gefälle = value;
        OnPropertyChanged(nameof(GefälleString));
    }

    /// <summary>
    /// Gives the indexer the raw ratio to compare, not the displayed string.
    /// </summary>
    public Verhältnis GetGefälle()
    {
        return _abwasserTeilstreckeOptionenViewModel.Gefälle;
    }

    private StrömungsgeschwindigkeitMsGlobalizer _gGeschwindigkeitGlobalizer;

    public string GeschwindigkeitString
    {
        get
        {
            return _gGeschwindigkeitGlobalizer.StringValue;
        }
        set
        {
            _gGeschwindigkeitGlobalizer.StringValue = value;
        }
    }

    public StrömungsGeschwindigkeit GetGeschwindigkeit()
    {
        return _abwasserTeilstreckeOptionenViewModel.Geschwindigkeit;
    }

    private void SetGeschwindigkeit(StrömungsGeschwindigkeit value)
    {
        // An equal value returns early, as with the slope, and otherwise GeschwindigkeitString is
        // notified.
        if (_abwasserTeilstreckeOptionenViewModel.Geschwindigkeit == value)
        {
            return;
        }

        _abwasserTeilstreckeOptionenViewModel.Geschwindigkeit = value;
        OnPropertyChanged(nameof(GeschwindigkeitString));
    }

    /// <summary>
    /// Unlike slope and velocity, writes here go straight through with no equality check and no
    /// change notification.
    /// </summary>
    public Verhältnis Füllungsgrad
    {
        get { return _abwasserTeilstreckeOptionenViewModel.Füllungsgrad; }
        set { _abwasserTeilstreckeOptionenViewModel.Füllungsgrad = value; }
    }

    public BelüftbarerAbwasserTeilstreckenTyp TeilstreckenTyp
    {
        get { return _abwasserTeilstreckeOptionenViewModel.TeilstreckenTyp; }
        set { _abwasserTeilstreckeOptionenViewModel.TeilstreckenTyp = value; }
    }

    /// <summary>
    /// Returns an error text for a failing column. If a column passes, or the indexer does not
    /// handle it, the result comes from the base indexer.
    /// </summary>
    public override string this[string columnName]
    {
        get
        {
            switch (columnName)
            {
                case nameof(GefälleString):
                    {
                        // Both bounds are inclusive because the checks are strict. A ratio of
                        // exactly zero or one passes, and a ratio of 1.5 is above Verhältnis.Eins
                        // and returns the range message.
                        Verhältnis min = Verhältnis.Zero;
                        Verhältnis max = Verhältnis.Eins;

                        if (GetGefälle() < min || GetGefälle() > max)
                        {
                            return Properties.Resources.AbwasserTeilstreckeOptionen_Range_Gefälle;
                        }
                        break;
                    }
                case nameof(Füllungsgrad):
                    {
                        Verhältnis min = Verhältnis.Zero;
                        Verhältnis max = Verhältnis.Eins;


                        if (Füllungsgrad < min || Füllungsgrad > max)
                        {
                            return Properties.Resources.AbwasserTeilstreckeOptionen_Range_Füllungsgrad;
                        }
                        break;
                    }
                case nameof(GeschwindigkeitString):
                    {
                        // The minimum depends on the section type. It is checked first, so a
                        // velocity below it reports the minimum message with the bound formatted
                        // in m/s. Only a value at or above the minimum can reach the 5 m/s check.
                        StrömungsGeschwindigkeit minFließgeschwindigkeit = DinBerechnungen.GetGeschwindigkeitNachDin(this.TeilstreckenTyp);
                        if (GetGeschwindigkeit() < minFließgeschwindigkeit)
                        {
                            return string.Format(Properties.Resources.AbwasserTeilstreckeOptionen_MinFließgeschwindigkeit, minFließgeschwindigkeit.GetGlobalDisplayStringInMs());
                        }
                        if (GetGeschwindigkeit() > MaxFließgeschwindigkeit)
                        {
                            return string.Format(Properties.Resources.AbwasserTeilstreckeOptionen_MaxFließgeschwindigkeit, MaxFließgeschwindigkeit.GetGlobalDisplayStringInMs());
                        }
                        break;
                    }
            }

            return base[columnName];
        }
    }
}
