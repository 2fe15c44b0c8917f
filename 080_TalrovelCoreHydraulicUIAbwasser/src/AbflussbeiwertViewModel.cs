using System;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.UI.Abwasser
{
    /// <summary>
    /// An editable runoff coefficient (peak Cs and mean Cm) of a roof or open area, as the options
    /// editor and the option converters use it. Its id is read as AbflussbeiwertId and as
    /// SpitzenabflussbeiwertId.
    /// </summary>
    [Serializable]
    public class AbflussbeiwertViewModel
    {
        public AbflussbeiwertViewModel(string abflussbeiwertId)
        {
            AbflussbeiwertId = abflussbeiwertId;
        }

        public string AbflussbeiwertId { get; set; }

        public string SpitzenabflussbeiwertId => AbflussbeiwertId;

        public string AbflussbeiwertName { get; set; }

        public Verhältnis SpitzenAbflussbeiwertCs { get; set; }

        public Verhältnis MittlererAbflussbeiwertCm { get; set; }

        public bool IstStandardAbflussbeiwert { get; set; }

        public bool IstFreiflächenAbflussbeiwert { get; set; }

        public int HauptGruppenId { get; set; }

        public override string ToString() => AbflussbeiwertName ?? AbflussbeiwertId;

        /// <summary>
        /// A copy with the same values under another id.
        /// </summary>
        public AbflussbeiwertViewModel Clone(string abflussbeiwertId)
        {
            var kopie = (AbflussbeiwertViewModel)MemberwiseClone();
            kopie.AbflussbeiwertId = abflussbeiwertId;
            return kopie;
        }
    }
}
