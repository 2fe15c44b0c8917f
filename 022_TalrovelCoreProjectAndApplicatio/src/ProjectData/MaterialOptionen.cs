/*
 * Holds three numeric options, two surcharges and one discount, and raises PropertyChanged
 * whenever one of them changes. The code stores any double it is given and defines neither a unit,
 * such as percent or factor, nor a range.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.Core.ProjectAndApplicationData.ProjectData
{
    public class MaterialOptionen : INotifyPropertyChanged
    {
        /// <summary>
        /// Fields default to 0, so a new instance holds zero for all three options.
        /// </summary>
        private double _montagezeitZuschlag;
        private double _vkMaterialkostenZuschlag;
        private double _ekMaterialkostenRabatt;

        public double MontagezeitZuschlag
        {
            get => _montagezeitZuschlag;
            set
            {
                // Exact double comparison: 0.1 + 0.2 differs from 0.3 and so raises; NaN never
                // equals itself, so assigning NaN raises on every set.
                if (_montagezeitZuschlag != value)
                {
                    _montagezeitZuschlag = value;
                    OnPropertyChanged();
                }
            }
        }

        public double VkMaterialkostenZuschlag
        {
            get => _vkMaterialkostenZuschlag;
            set
            {
                if (_vkMaterialkostenZuschlag != value)
                {
                    _vkMaterialkostenZuschlag = value;
                    OnPropertyChanged();
                }
            }
        }

        public double EkMaterialkostenRabatt
        {
            get => _ekMaterialkostenRabatt;
            set
            {
                if (_ekMaterialkostenRabatt != value)
                {
                    _ekMaterialkostenRabatt = value;
                    OnPropertyChanged();
                }
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
