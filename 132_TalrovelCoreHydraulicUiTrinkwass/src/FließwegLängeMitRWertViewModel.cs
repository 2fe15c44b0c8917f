// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class FließwegLängeMitRWertViewModel
    {
        public RWert RWert { get; set; }

        public Länge MinimaleLänge { get; set; }

        public Länge? MaximaleLänge { get; private set; }

        public void SetzeMaximaleLänge(Länge? maximaleLänge)
        {
            MaximaleLänge = maximaleLänge;
        }
    }
}
