using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Modell = Talrovel.Api.Hydraulic;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors.Pipes
{
    /// <summary>
    /// Base for building model sections and flow paths from a design result. Subclasses decide how
    /// a computed segment becomes a section, sharing the repositories and conversions here.
    /// </summary>
    public abstract class SectionAndFlowpathFactory
    {
        protected readonly IReadOnlyAktiveProduktfolgenRepository AktiveProduktfolgenRepository;
        protected readonly IAuslegungsErgebnis Ergebnis;
        protected readonly IMaterialRepository MaterialRepository;
        protected readonly IProductData ProductData;

        /// <summary>
        /// Arguments are stored as given without checks, so any null shows up only when a subclass
        /// uses it.
        /// </summary>
        protected SectionAndFlowpathFactory(IAuslegungsErgebnis ergebnis,
                                            IMaterialRepository materialRepository,
                                            IProductData productData,
                                            IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository)
        {
            Ergebnis = ergebnis;
            MaterialRepository = materialRepository;
            ProductData = productData;
            AktiveProduktfolgenRepository = aktiveProduktfolgenRepository;
        }

        /// <summary>
        /// Each subclass maps one computed segment to its model section.
        /// </summary>
        public abstract Modell.Common.Section GetSection(Teilstrecken.Teilstrecke teilstrecke);

        /// <summary>
        /// Wraps each handle string one to one and keeps the order; an empty sequence gives an
        /// empty array.
        /// </summary>
        protected static Modell.Cad.CadHandle[] ConvertHandles(IEnumerable<string> handles)
        {
            return handles.Select(h => new Modell.Cad.CadHandle(h)).ToArray();
        }

        /// <summary>
        /// Maps a computed medium to the model's medium value. 'Auto' and 'Unbekannt' have no model
        /// counterpart and throw, as does any value not listed, so a new medium needs a case here
        /// before results can be converted.
        /// </summary>
        protected Modell.Common.Medium ConvertMedium(Medium m)
        {
            switch (m)
            {
                case Medium.Auto: throw new ArgumentException("Medium 'Auto' darf nicht im Ergebnis vorkommen.");
                case Medium.Heizung_Luft: return Modell.Common.Medium.Humidairauxiliaryheating;
                case Medium.Luft: return Modell.Common.Medium.Air;
                case Medium.GemischAnteil: return Modell.Common.Medium.Blend;
                case Medium.Trinkwasser: return Modell.Common.Medium.Potablewater;
                case Medium.Unbekannt: throw new ArgumentException($"Unbekanntes Medium '{m}'.");
                case Medium.Brauchwasser: return Modell.Common.Medium.Processwater;
                case Medium.Regenwasser: return Modell.Common.Medium.Rainwater;
                case Medium.KaltrückIsolierung: return Modell.Common.Medium.Coldreturninsulation;
                case Medium.KaltvorIsolierung: return Modell.Common.Medium.Coldforwardinsulation;
                case Medium.Vollentsalzt: return Modell.Common.Medium.Desaltedwater;
                case Medium.Abwasser: return Modell.Common.Medium.Wastewater;
                case Medium.Schmutzwasser: return Modell.Common.Medium.Dirtywater;
                case Medium.Entwässerung: return Modell.Common.Medium.Sanitationwater;
                case Medium.Entsalzt: return Modell.Common.Medium.Demineralisedwater;
                case Medium.Reinstwasser: return Modell.Common.Medium.Ultrapurewater;
                case Medium.Direktinjektion: return Modell.Common.Medium.Directinjection;
                case Medium.Heizung: return Modell.Common.Medium.Heating;
                case Medium.Kälte: return Modell.Common.Medium.Cooling;
                case Medium.Kaltwasser: return Modell.Common.Medium.Coldwater;
                case Medium.Warmwasser: return Modell.Common.Medium.Hotwater;
                case Medium.KaltHeissWasser: return Modell.Common.Medium.ColdAndHotwater;
                case Medium.KaltWarmWasser: return Modell.Common.Medium.ColdAndHotwaterCompoundWithOnlyColdWaterValve;
                default: throw new ArgumentOutOfRangeException(nameof(m), m, null);
            }
        }

        /// <summary>
        /// Turns a missing value into the type's default, so null becomes 0 for numbers and false
        /// for bools. A missing value therefore cannot be told apart from a real zero afterwards.
        /// </summary>
        protected T GetValue<T>(T? nullable) where T : struct
        {
            if (!nullable.HasValue)
            {
                return default(T);
            }

            return nullable.Value;
        }
    }
}
