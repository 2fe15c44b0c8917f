/*
 * Holds the display settings of one label as a serializable object that reports its own changes.
 * Each property setter stores the new value and then raises PropertyChanged through
 * OnPropertyChanged with the property's name. Setters raise the event even when the value does not
 * change. The Description, Category and DisplayName attributes give text that ComponentModel-based
 * property editors can show.
 */
using System;
using System.ComponentModel;
using Talrovel.Services.DeveloperExceptionManager;

namespace Talrovel.Studio.EntityModel.Beschriftung
{
    [Serializable]
    public class BeschriftungsSetting : INotifyPropertyChanged
    {
        private string _MerkmalFormat;
        private string _Merkmale;
        private string _textStyle;
        private TextOrientation _textOrientation;
        private bool _useLayerColor;
        private BeschriftungsPosition _beschriftungsPosition;


        /// <summary>
        /// The event's backing field is excluded from binary serialization, so subscribed handlers
        /// are not written with the settings. A deserialized instance starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [Description("Individuelle Merkmalswerte, die in dem zugehörigen Beschriftungsfeld angezeigt werden(Beispiel: DN;PMINFL).(Bei einem leerem Feld werden die Merkmale aus der Beschriftungsvorlage übernommen.)")]
        public string Merkmale
        {
            get { return _Merkmale; }
            set
            {
                _Merkmale = value;
                OnPropertyChanged("Merkmale");
            }
        }

        [Description("Konstanter Text und Platzhalter für alle individuellen Merkmale (Beispiel: NENNWEITE: {0};  Druck: {1})")]
        public string MerkmalFormat
        {
            get { return _MerkmalFormat; }
            set { _MerkmalFormat = value; OnPropertyChanged(nameof(MerkmalFormat)); }
        }


        [Category("Schrift")]
        [Description("Schriftart und Schriftgröße")]
        public string TextStyle
        {
            get { return _textStyle; }
            set { _textStyle = value; OnPropertyChanged(nameof(TextStyle)); }
        }

        [Category("Schrift")]
        [Description("Gibt die Ausrichtung des Beschriftungstextes an.")]
        public TextOrientation TextOrientation
        {
            get { return _textOrientation; }
            set { _textOrientation = value; OnPropertyChanged(nameof(TextOrientation)); }
        }


        [Description("Beschriftung erfolgt in der Farbe des Layers des zugehörigen Objekts")]
        [DisplayName("Farbe übernehmen")]
        [Category("Schrift")]
        public bool UseLayerColor
        {
            get { return _useLayerColor; }
            // This setter passes the property name as a literal, not through nameof. Renaming the
            // property means editing this string as well, or listeners get a stale name.
            set { _useLayerColor = value; OnPropertyChanged("UseLayerColor"); }
        }

        public BeschriftungsPosition Positionierung
        {
            get { return _beschriftungsPosition; }
            // The name "Positionierung" is a literal and must match the property name for
            // listeners to recognise it.
            set { _beschriftungsPosition = value; OnPropertyChanged("Positionierung"); }
        }
        
        public override string ToString()
        {
            // Only null falls back to "alle". For example, null Merkmale gives "Text alle ", an
            // empty string gives "Text  ", and "DN;PMINFL" gives "Text DN;PMINFL ".
            return $"Text {Merkmale ?? "alle"} ";
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers there is nothing to notify, so no event args object is created.
            if (PropertyChanged == null)
                return;

            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
