/*
 * Holds a building's own demand figure, which starts at 0, and its flats; the constructor creates
 * an empty Wohnungen list so it is not null after construction.
 */
using System.Collections.ObjectModel;

namespace Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Din4708.Bedarfskennzahl
{
    public class Gebäude
    {
        public Gebäude()
        {
            BedarfsKennZahl = 0;
            Wohnungen = new ObservableCollection<Wohnung>();
        }

        public double BedarfsKennZahl { get; set; }

        public ObservableCollection<Wohnung> Wohnungen { get; set; }
    }
}
