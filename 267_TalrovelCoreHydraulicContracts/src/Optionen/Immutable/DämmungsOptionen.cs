/*
 * Immutable, serializable insulation settings: thickness given absolutely, as a percentage or as a
 * degree by norm, a calculation mode, a designed article, a fixed product sequence id and thermal
 * conductivity. All values are set once in the constructor without validation, and nullable values
 * stay null when not given. TeilstreckenTypSpezifischeOption.GetAsDämmung copies every field into
 * a mutable Dämmung.
 */
using System;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable
{
    [Serializable]
    public class DämmungsOptionen
    {
        public DämmungsOptionen(Länge? dämmschichtDicke, double? dämmschichtDickeInProzent, Verhältnis? dämmungsGradNachNorm,
            DämmstoffBerechnungsArt dämmstoffBerechnungsArt, ArticleLink ausgelegterArtikel, string festgelegteProduktfolgeId, 
            Wärmeleitfähigkeit? wärmeleitfähigkeit)
        {
            DämmschichtDicke = dämmschichtDicke;
            DämmschichtDickeInProzent = dämmschichtDickeInProzent;
            DämmungsGradNachNorm = dämmungsGradNachNorm;
            DämmstoffBerechnungsArt = dämmstoffBerechnungsArt;
            AusgelegterArtikel = ausgelegterArtikel;
            FestgelegteProduktfolgeId = festgelegteProduktfolgeId;
            Wärmeleitfähigkeit = wärmeleitfähigkeit;
        }

        public Länge? DämmschichtDicke { get; }
        public double? DämmschichtDickeInProzent { get; }
        public Verhältnis? DämmungsGradNachNorm { get; }
        public DämmstoffBerechnungsArt DämmstoffBerechnungsArt { get; }
        /// <summary>
        /// Kept as an ArticleLink here; GetAsDämmung turns it into a DatanormLink.
        /// </summary>
        public ArticleLink AusgelegterArtikel { get; }

        public string FestgelegteProduktfolgeId { get; }
        public Wärmeleitfähigkeit? Wärmeleitfähigkeit { get; }
    }
}
