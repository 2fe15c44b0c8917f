/*
 * Holds the user-editable maximum drawn lengths for isometric pipe sections, grouped by
 * orientation and by real section length. Every change is announced through
 * INotifyPropertyChanged, so a bound settings view can follow it. The constructor fills in the
 * defaults, and SetDefaults can be called again later to restore them, with each assignment
 * raising its own change notification.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Core.Isometric.Properties;

namespace Talrovel.Core.Isometric
{
    public class IsometrySectionLengths : INotifyPropertyChanged
    {
        public IsometrySectionLengths()
        {
            this.SetDefaults();
        }

        /// <summary>
        /// Resets all limits to their defaults, which are in metres according to the trailing
        /// comments (0.3 is 30 cm). Because each value goes through its property setter, listeners
        /// get one PropertyChanged per assignment.
        /// </summary>
        public void SetDefaults()
        {
            this.MaximumLengthVerticalSectionUpTo100Centimeters = 0.3d; // 30cm
            this.MaximumLengthVerticalSectionUpTo100Centimeters = 0.3d; // 30cm
            this.MaximumLengthHorizontalSectionUpTo70Centimeters = 0.6d; // 60cm
            this.MaximumLengthHorizontalSectionUpTo150Centimeters = 1.2d; // 120cm
            this.MaximumLengthSectionUpTo300Centimeters = 1.0d; // 100cm
            this.MaximumLengthSectionOver300Centimeters = 1.2d; // 120cm
        }

        private double _maximumLengthVerticalSectionUpTo100Centimeters;
        public double MaximumLengthVerticalSectionUpTo100Centimeters
        {
            get { return this._maximumLengthVerticalSectionUpTo100Centimeters; }
            // The setter raises PropertyChanged on every assignment, even when the new value
            // equals the old one, and it does no range check.
            set
            {
                this._maximumLengthVerticalSectionUpTo100Centimeters = value;
                this.OnPropertyChanged();
            }
        }

        private double _maximumLengthHorizontalSectionUpTo70Centimeters;
        public double MaximumLengthHorizontalSectionUpTo70Centimeters
        {
            get { return this._maximumLengthHorizontalSectionUpTo70Centimeters; }
            set
            {
                this._maximumLengthHorizontalSectionUpTo70Centimeters = value;
                this.OnPropertyChanged();
            }
        }

        private double _maximumLengthHorizontalSectionUpTo150Centimeters;
        public double MaximumLengthHorizontalSectionUpTo150Centimeters
        {
            get { return this._maximumLengthHorizontalSectionUpTo150Centimeters; }
            set
            {
                this._maximumLengthHorizontalSectionUpTo150Centimeters = value;
                this.OnPropertyChanged();
            }
        }

        private double _maximumLengthSectionUpTo300Centimeters;
        public double MaximumLengthSectionUpTo300Centimeters
        {
            get { return this._maximumLengthSectionUpTo300Centimeters; }
            set
            {
                this._maximumLengthSectionUpTo300Centimeters = value;
                this.OnPropertyChanged();
            }
        }

        private double _maximumLengthSectionOver300Centimeters;
        public double MaximumLengthSectionOver300Centimeters
        {
            get { return this._maximumLengthSectionOver300Centimeters; }
            set
            {
                this._maximumLengthSectionOver300Centimeters = value;
                this.OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName makes the compiler pass the calling property's name, so setters call
        /// this without an argument. The null-conditional invoke skips the call when nobody has
        /// subscribed.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
