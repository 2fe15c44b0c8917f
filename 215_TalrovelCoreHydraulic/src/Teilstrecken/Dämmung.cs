using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Produktfolgen.Contracts;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// The insulation setting of a section: how it is calculated and the values fixed by the user
    /// or laid out by the design.
    /// </summary>
    [Serializable]
    public partial class Dämmung
    {
        public Dämmung()
        {
        }

        public Dämmung(Medium medium)
        {
            Medium = medium;
        }

        /// <summary>
        /// The medium of the insulated section.
        /// </summary>
        public Medium Medium { get; }

        public DämmstoffBerechnungsArt DämmstoffBerechnungsArt { get; set; }

        public Länge? DämmschichtDicke { get; set; }

        public double? DämmschichtDickeInProzent { get; set; }

        public Verhältnis? DämmungsGradNachNorm { get; set; }

        public DatanormLink AusgelegterArtikel { get; set; }

        public string FestgelegteProduktfolgeId { get; set; }

        public Wärmeleitfähigkeit? Wärmeleitfähigkeit { get; set; }

        public void Clear()
        {
            DämmstoffBerechnungsArt = default(DämmstoffBerechnungsArt);
            DämmschichtDicke = null;
            DämmschichtDickeInProzent = null;
            DämmungsGradNachNorm = null;
            AusgelegterArtikel = null;
            FestgelegteProduktfolgeId = null;
            Wärmeleitfähigkeit = null;
        }

        /// <summary>
        /// The product sequence fixed for this insulation, else the one for the section type's symbol.
        /// </summary>
        public Produktfolge TryGetProduktfolge(IProduktfolgeProvider produktfolgeProvider, TeilstreckenTyp teilstreckenTyp)
        {
            return produktfolgeProvider.TryGetProduktfolge(AusgelegterArtikel, FestgelegteProduktfolgeId, GetDämmungsSymbolId(teilstreckenTyp));
        }

        /// <summary>
        /// The library symbol of the insulation of a section type.
        /// </summary>
        public static string GetDämmungsSymbolId(TeilstreckenTyp teilstreckenTyp)
        {
            return "Dämmung" + teilstreckenTyp.GetOldDescription();
        }

        public override string ToString()
        {
            return DämmstoffBerechnungsArt.ToString();
        }
    }
}
