/*
 * One trade of the building-services toolbar (drinking water, waste water, heating, heating load):
 * its id, caption and icon, the logo of its material configuration and what picking that logo
 * does. The toolbar activates the selected context and deactivates the one before; listeners hear
 * it through Activate and DeActivate.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace Talrovel.Core.HaustechnikToolbar
{
    public abstract class Context : INotifyPropertyChanged
    {
        private ImageSource _optionsImage;

        protected Context(string id, string name, ImageSource image)
        {
            Id = id;
            Name = name;
            Image = image;
        }

        public string Id { get; }

        public string Name { get; }

        public ImageSource Image { get; }

        /// <summary>The old trade id: the folder of the trade's material configurations.</summary>
        public abstract string OldGewerkId { get; }

        public ImageSource OptionsImage
        {
            get => _optionsImage;
            set
            {
                _optionsImage = value;
                OnPropertyChanged(nameof(OptionsImage));
            }
        }

        public Action MaterialConfigurationSelector { get; set; }

        public event EventHandler Activate;

        public event EventHandler DeActivate;

        public event PropertyChangedEventHandler PropertyChanged;

        internal void SetActive(bool active)
        {
            if (active)
                OnActivate();
            else
                OnDeactivate();
        }

        protected virtual void OnActivate() => Activate?.Invoke(this, EventArgs.Empty);

        protected virtual void OnDeactivate() => DeActivate?.Invoke(this, EventArgs.Empty);

        protected virtual void OnPropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
