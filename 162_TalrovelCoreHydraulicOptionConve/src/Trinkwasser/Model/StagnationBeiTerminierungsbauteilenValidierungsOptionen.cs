/*
 * Settings for checking stagnation at terminating components. They cover a length-to-diameter
 * ratio that decides which pipe sections are examined, limits for stagnation time, discharge time
 * and MaxPwcTemperatur, and the method used to compute discharge time. The constructor sets all
 * defaults; only the ratio raises PropertyChanged, and the other values are plain auto-properties.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    [Serializable]
    public class StagnationBeiTerminierungsbauteilenValidierungsOptionen : INotifyPropertyChanged, IManufacturerSpecificOptions
    {
        private int _längeZuDurchmesserVerhältnis;

        public StagnationBeiTerminierungsbauteilenValidierungsOptionen()
        {
            // The defaults are a ratio of 10, 5 hours of stagnation, 30 seconds of discharge, 25
            // °C and the simplified stagnation-volume discharge method.
            LängeZuDurchmesserVerhältnis = 10;
            MaxStagnationszeit = TimeSpan.FromHours(5);
            MaxAusstoßzeit = TimeSpan.FromSeconds(30);
            MaxPwcTemperatur = Temperatur.FromGradC(25);
            AusstoßzeitBerechnungsArt = AusstoßzeitBerechnungsArt.VereinfachtStagnationsvolumen;
        }

        /// <summary> Berechnet ab welchem verhältnis die Teilstrecken untersucht werden </summary>
        public int LängeZuDurchmesserVerhältnis
        {
            get => _längeZuDurchmesserVerhältnis;
            set
            {
                // Only a changed value is stored and announced.
                if (_längeZuDurchmesserVerhältnis != value)
                {
                    _längeZuDurchmesserVerhältnis = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Überprüft, ob die Stagnation in genutzten, aber nicht verbundenen Bauteile existiert. 
        /// </summary>
        /// <param name="teilstreckenLänge">
        /// Die Teilstreckenlänge
        /// </param>
        /// <param name="rohrInnenDurchmesser"> 
        /// Der Rohrinnendurchmesser
        /// </param>
        /// <returns>
        /// Ist <see langword="true"/>, wenn die Stagnation in genutzten, aber nicht verbundenen Rohren existiert. Ansonsten false.
        /// </returns>
        public bool IstStagnationVorhanden(Länge teilstreckenLänge, Durchmesser rohrInnenDurchmesser)
        {
            // A section counts as stagnant when its length is strictly greater than the ratio
            // times its inner diameter, both in metres. With ratio 10 and an inner diameter of
            // 0.016 m, the threshold is 0.16 m, so 0.20 m gives true and exactly 0.16 m gives
            // false. With a ratio of 0, every section longer than zero gives true.
            return teilstreckenLänge.InMeter > LängeZuDurchmesserVerhältnis * rohrInnenDurchmesser.InMeter;
        }

        /// <summary>
        /// Max rechnerische Stagnationszeit bis Ausstoßzeit
        /// </summary>
        public TimeSpan MaxStagnationszeit { get; set; }

        /// <summary>
        /// Max rechnerische Ausstoßzeit bis zum Warmausstoß
        /// </summary>
        public TimeSpan MaxAusstoßzeit { get; set; }

        /// <summary>
        /// Max Temperatur beim Warmausstoß
        /// </summary>
        public Temperatur MaxPwcTemperatur { get; set; }

        /// <summary>
        /// Berechnungsart der Ausstoßzeit
        /// </summary>
        public AusstoßzeitBerechnungsArt AusstoßzeitBerechnungsArt { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <inheritdoc/>
        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}
