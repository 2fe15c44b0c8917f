/*
 * Holds the primary-circuit settings: the number of 90° bends, the pipe length, whether a
 * three-way valve is fitted, and the pipe series. The defaults are 8 bends, 10 m and a valve. The
 * three notifying setters raise PropertyChanged only when the value actually changes; RohrFolgeId
 * and RohrartBezeichnung never notify.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.KTS.Services.Berechnung.Hydraulik;

public class PrimärkreisOptionen : INotifyPropertyChanged
{
    private int _anzahlWinkel = 8;

    private Länge _rohrlänge = Länge.FromMeter(10.0);

    private bool _mitDreiwegeVentil = true;

    /// <summary>
    /// The RohrFolgeId initializer repeats this value as a literal, so changing the constant alone
    /// leaves the default unchanged.
    /// </summary>
    public const string DefaultRohrFolgeId = "76";

    public int AnzahlWinkel
    {
        get
        {
            return _anzahlWinkel;
        }
        set
        {
            if (_anzahlWinkel != value)
            {
                _anzahlWinkel = value;
                OnPropertyChanged();
            }
        }
    }

    public bool MitDreiwegeVentil
    {
        get
        {
            return _mitDreiwegeVentil;
        }
        set
        {
            if (_mitDreiwegeVentil != value)
            {
                _mitDreiwegeVentil = value;
                OnPropertyChanged();
            }
        }
    }

    public Länge Rohrlänge
    {
        get
        {
            return _rohrlänge;
        }
        set
        {
            if (_rohrlänge != value)
            {
                _rohrlänge = value;
                OnPropertyChanged();
            }
        }
    }

    public string RohrFolgeId { get; set; } = "76";


    public string RohrartBezeichnung { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
