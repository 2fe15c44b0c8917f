// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class NennweitenBerechnungsOptionenModel
    {
        public bool StockwerkUndEinzelzuleitungenNachFließgDimensionieren { get; set; }

        public bool HauptVerteilungsleitungenTendenziellKleiner { get; set; }
    }
}
