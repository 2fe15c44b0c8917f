/*
 * Holds one floor's values for data binding: six properties that raise PropertyChanged only when a
 * set changes the stored value. Each setter compares first and returns early on an equal value, so
 * assigning the same number twice raises one event at most. The full constructor writes the fields
 * directly and raises no events. The parameterless one leaves the numbers at zero and the strings
 * null for later setters, which DrawnBuilding uses through an object initializer.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.Core.EntityModel.Pipework.GebaeudeModel
{
    public class Etage : INotifyPropertyChanged
    {
        private double _deckenStaerke;
        private double _hoehe;
        private double _fussbodenAufbau;
        private int _floorNr;
        private string _beschreibung;
        private string _bezeichnung;

        public int FloorNr
        {
            get =>
              this._floorNr;
            set
            {
                if (value == this._floorNr)
                    return;
                this._floorNr = value;
                this.OnPropertyChanged(nameof(FloorNr));
            }
        }

        public string Beschreibung
        {
            get =>
              this._beschreibung;
            set
            {
                // String == compares contents, so an equal string from another instance, or null
                // over null, raises nothing.
                if (value == this._beschreibung)
                    return;
                this._beschreibung = value;
                this.OnPropertyChanged(nameof(Beschreibung));
            }
        }

        public string Bezeichnung
        {
            get =>
              this._bezeichnung;
            set
            {
                if (value == this._bezeichnung)
                    return;
                this._bezeichnung = value;
                this.OnPropertyChanged(nameof(Bezeichnung));
            }
        }

        public double DeckenStaerke
        {
            get =>
              this._deckenStaerke;
            set
            {
                // Doubles are compared with ==, so NaN never equals itself and setting NaN raises
                // the event on every assignment.
                if (value == this._deckenStaerke)
                    return;
                this._deckenStaerke = value;
                this.OnPropertyChanged(nameof(DeckenStaerke));
            }
        }

        public double FussbodenAufbau
        {
            get =>
              this._fussbodenAufbau;
            set
            {
                if (value == this._fussbodenAufbau)
                    return;
                this._fussbodenAufbau = value;
                this.OnPropertyChanged(nameof(FussbodenAufbau));
            }
        }

        public double Hoehe
        {
            get =>
              this._hoehe;
            set
            {
                if (value == this._hoehe)
                    return;
                this._hoehe = value;
                this.OnPropertyChanged(nameof(Hoehe));
            }
        }

        public Etage()
        {

        }

        /// <summary>
        /// The argument order differs from the property order: bezeichnung comes before
        /// beschreibung, and hoehe before fussbodenAufbau, so positional calls must follow this
        /// signature.
        /// </summary>
        public Etage(int floorNr, string bezeichnung, string beschreibung,
          double deckenStaerke,
          double hoehe,
          double fussbodenAufbau)
        {
            this._floorNr = floorNr;
            this._bezeichnung = bezeichnung;
            this._beschreibung = beschreibung;
            this._deckenStaerke = deckenStaerke;
            this._hoehe = hoehe;
            this._fussbodenAufbau = fussbodenAufbau;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The setters pass nameof explicitly; the CallerMemberName default only fills in the name
        /// when a caller omits the argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local means a handler removed on another thread between
            // the null check and the call cannot turn the call into a null dereference.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged == null)
                return;
            propertyChanged((object)this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
