/*
 * Holds the label settings for a part or a template: which properties to show, a format text with
 * placeholders, font style, orientation, placement and colour. Only MerkmalFormat raises
 * PropertyChanged. Clone copies the values into a new instance with no subscribers, so grid edits
 * on the copy never reach the source.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Teigha.DatabaseServices;

namespace Talrovel.Core.EntityModel.Beschriftung
{
    [Serializable]
    public class BeschriftungsSetting : INotifyPropertyChanged
    {
        private string _merkmalFormat;
        [Description("Individuelle Merkmalswerte, die in dem zugehörigen Beschriftungsfeld angezeigt werden(Beispiel: DN;PMINFL).(Bei einem leerem Feld werden die Merkmale aus der Beschriftungsvorlage übernommen.)")]
        public string Merkmale { get; set; }

        [Description("Konstanter Text und Platzhalter für alle individuellen Merkmale (Beispiel: NENNWEITE: {0};  Druck: {1})")]
        public string MerkmalFormat
        {
            get => _merkmalFormat;
            set {
                // The check stops PropertyChanged from firing when an unchanged value is written
                // back. In the constructor the field starts null, so assigning string.Empty does
                // call OnPropertyChanged, but no handler is attached yet.
                if (_merkmalFormat != value)
                {
                    _merkmalFormat = value;
                    OnPropertyChanged(nameof(MerkmalFormat));
                }
            }
        }

        [Category("Schrift")]
        [Description("Schriftart und Schriftgröße")]
        public string TextStyle { get; set; }

        [Category("Schrift")]
        [Description("Gibt die Ausrichtung des Beschriftungstextes an.")]
        public TextOrientation TextOrientation { get; set; }

        [Category("Schrift")]
        [DisplayName("Farbe übernehmen")]
        [Description("Beschriftung erfolgt in der Farbe des Layers des zugehörigen Objekts")]
        public bool UseLayerColor { get; set; }

        public BeschriftungsPosition Positionierung { get; set; }

        public bool IsIndividualLabel { get; set; }

        public bool IsIndividualPosition { get; set; }

        /// <summary>
        /// Both flags default to true through their initializers, and the constructor sets
        /// ReferenceLine to true again.
        /// </summary>
        public bool ReferenceLine { get; set; } = true;

        public bool IsByDefaultEnabled { get; set; } = true;

        public BeschriftungsSetting()
        {
            Merkmale = string.Empty;
            MerkmalFormat = string.Empty;
            TextStyle = "Schrifthöhe 0,60";
            TextOrientation = TextOrientation.Auto;
            Positionierung = BeschriftungsPosition.Auto;
            UseLayerColor = true;
            ReferenceLine = true;
        }

        /// <summary>
        /// A cloned setting must not be bound to anything ! otherwise changes in the grid are written back 
        /// </summary>
        /// <returns>Clone</returns>
        public BeschriftungsSetting Clone()
        {
            // The object initializer assigns MerkmalFormat through its setter. This cannot reach
            // any handler, because the new instance has none.
            return new BeschriftungsSetting()
            {
                Merkmale = Merkmale,
                MerkmalFormat = MerkmalFormat,
                TextStyle = TextStyle,
                TextOrientation = TextOrientation,
                Positionierung = Positionierung,
                UseLayerColor = UseLayerColor,
                IsByDefaultEnabled = IsByDefaultEnabled,
                IsIndividualLabel = IsIndividualLabel,
                IsIndividualPosition = IsIndividualPosition,
                ReferenceLine = ReferenceLine
            };
        }

        public override string ToString()
        {
            // The label shows the property list, which is empty by default.
            return Merkmale;
        }

        // for debugging breakpoint, if setting is changed in grid
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName fills in the name when a setter passes no argument. The
            // null-conditional call does nothing when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
