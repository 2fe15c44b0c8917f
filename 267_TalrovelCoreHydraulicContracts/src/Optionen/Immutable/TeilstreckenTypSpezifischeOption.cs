/*
 * Immutable, serializable options for one pipe section type, given as a string, and one medium:
 * insulation settings and an optional default ambient temperature. GetAsDämmung turns the stored
 * insulation options into a new mutable Dämmung for the same medium, so callers can change it
 * without touching the shared options.
 */
using System;
using System.Diagnostics;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable
{
    [Serializable]
    [DebuggerDisplay("{Medium} {TeilstreckenTypAsString}")]
    public class TeilstreckenTypSpezifischeOption
    {
        public TeilstreckenTypSpezifischeOption(DämmungsOptionen dämmung, Temperatur? defaultUmgebungsTemperatur, Medium medium, string teilstreckenTypAsString)
        {
            Dämmung = dämmung;
            DefaultUmgebungsTemperatur = defaultUmgebungsTemperatur;
            Medium = medium;
            TeilstreckenTypAsString = teilstreckenTypAsString;
        }

        public DämmungsOptionen Dämmung { get; }
        public Temperatur? DefaultUmgebungsTemperatur { get; }
        public Medium Medium { get; }
        public string TeilstreckenTypAsString { get; }

        /// <summary>
        /// Copies each DämmungsOptionen field one to one; the article link is rebuilt as a
        /// DatanormLink from its manufacturer id and article number, or left null when no article
        /// is set. ReferenceEquals checks for null without calling any overloaded equality
        /// operator.
        /// </summary>
        public Dämmung GetAsDämmung()
        {
            return new Dämmung(Medium)
            {
                AusgelegterArtikel =
                    !ReferenceEquals(Dämmung.AusgelegterArtikel, null)
                        ? new DatanormLink(Dämmung.AusgelegterArtikel.ManufacturerId, Dämmung.AusgelegterArtikel.ArticleNumber)
                        : null,
                DämmschichtDicke = Dämmung.DämmschichtDicke,
                DämmschichtDickeInProzent = Dämmung.DämmschichtDickeInProzent,
                DämmstoffBerechnungsArt = Dämmung.DämmstoffBerechnungsArt,
                DämmungsGradNachNorm = Dämmung.DämmungsGradNachNorm,
                FestgelegteProduktfolgeId = Dämmung.FestgelegteProduktfolgeId,
                Wärmeleitfähigkeit = Dämmung.Wärmeleitfähigkeit
            };
        }
    }
}
