/*
 * Holds three double options, MontagezeitZuschlag, VkMaterialkostenZuschlag and
 * EkMaterialkostenRabatt, each starting at 0. A setter raises PropertyChanged with its own name
 * only when the new value differs from the stored one.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.Common.ProjectData.Model
{
    public class MaterialOptionen : INotifyPropertyChanged
    {
        private double _montagezeitZuschlag;

        public double MontagezeitZuschlag
        {
            get
            {
                return _montagezeitZuschlag;
            }

            set
            {
                // The test is exact floating-point inequality: 0.1 + 0.2 assigned after 0.3 counts
                // as a change, and NaN never equals itself, so assigning NaN raises the event
                // every time.
                if (_montagezeitZuschlag != value)
                {
                    _montagezeitZuschlag = value;
                    OnPropertyChanged(nameof(MontagezeitZuschlag));

                }
            }
        }

        private double _vkMaterialkostenZuschlag;

        public double VkMaterialkostenZuschlag
        {
            get
            {
                return _vkMaterialkostenZuschlag;
            }

            set
            {
                if (_vkMaterialkostenZuschlag != value)
                {
                    _vkMaterialkostenZuschlag = value;

                    OnPropertyChanged(nameof(VkMaterialkostenZuschlag));
                }
            }
        }

        private double _ekMaterialkostenRabatt;

        public double EkMaterialkostenRabatt
        {
            get { return _ekMaterialkostenRabatt; }
            set
            {
                if (_ekMaterialkostenRabatt != value)
                {
                    _ekMaterialkostenRabatt = value;

                    OnPropertyChanged(nameof(EkMaterialkostenRabatt));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived type can extend each notification; setters pass their names
        /// explicitly.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
