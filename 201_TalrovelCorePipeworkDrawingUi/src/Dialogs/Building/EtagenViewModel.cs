/*
 * Wraps one Etage for the building editor together with its computed finished floor height, and
 * raises a change notification when that height changes. It re-raises any change of the wrapped
 * Etage as a change of all properties, which the editor listens to so it can recompute every
 * floor. It displays as the floor number.
 */
using Talrovel.Ui.Wpf.ViewModels;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;

namespace Talrovel.Core.Pipework.Drawing.Ui.Dialogs.Building
{
    public class EtagenViewModel : ViewModelBase
    {
        public Etage Etage { get; }

        private double _hoeheFussbodenOberkante;

        public double HoeheFussbodenOberkante
        {
            get { return _hoeheFussbodenOberkante; }
            set
            {
                if (value != _hoeheFussbodenOberkante)
                {
                    _hoeheFussbodenOberkante = value;
                    OnPropertyChanged("HoeheFussbodenOberkante");
                }
            }
        }

        public EtagenViewModel(Etage etage, double höheFussbodenOberkante)
        {
            Etage = etage;
            HoeheFussbodenOberkante = höheFussbodenOberkante;
            // An empty property name tells bindings that all properties may have changed.
            Etage
                .PropertyChanged += (sender, e) => { OnPropertyChanged(string.Empty); };
        }

        public override string ToString()
        {
            return Etage.FloorNr.ToString();
        }
    }
}
