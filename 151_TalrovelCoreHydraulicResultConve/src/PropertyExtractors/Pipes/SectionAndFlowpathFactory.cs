/*
 * Abstract base for turning a design result's Teilstrecke entries into API Section objects:
 * derived classes implement GetSection and rely on shared helpers that wrap CAD handle strings,
 * translate the internal Medium enum into the API medium enum, and unwrap nullable values. The
 * design result, the material repository, the product data and the active Produktfolgen repository
 * are injected once through the protected constructor. They are held in read-only protected fields
 * that derived classes query while building sections.
 */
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
    public abstract class SectionAndFlowpathFactory
    {
        protected readonly IReadOnlyAktiveProduktfolgenRepository AktiveProduktfolgenRepository;
        protected readonly IAuslegungsErgebnis Ergebnis;
        protected readonly IMaterialRepository MaterialRepository;
        protected readonly IProductData ProductData;

        /// <summary>
        /// The arguments are stored as given without null checks, so a null dependency only shows
        /// up when a derived class first uses the corresponding field.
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
        /// Each derived class decides how one Teilstrecke and the injected data become an API
        /// section.
        /// </summary>
        public abstract Modell.Common.Section GetSection(Teilstrecken.Teilstrecke teilstrecke);

        protected static Modell.Cad.CadHandle[] ConvertHandles(IEnumerable<string> handles)
        {
            // ToArray materialises the sequence at once, so the source is enumerated a single
            // time; each string becomes one CadHandle in input order, and an empty input yields an
            // empty array.
            return handles.Select(h => new Modell.Cad.CadHandle(h)).ToArray();
        }

        /// <summary>
        /// Several internal media collapse onto one API value, for example Trinkwasser, Kaltwasser
        /// and PWC all return PWC, and Luft and Lüftung both return LT, so the mapping cannot be
        /// reversed.
        /// </summary>
        protected Modell.Common.Medium ConvertMedium(Medium m)
        {
            switch (m)
            {
                // Auto and Unbekannt have no API counterpart and throw ArgumentException, which
                // propagates to the caller of ConvertMedium.
                case Medium.Auto: throw new ArgumentException("Medium 'Auto' darf nicht im Ergebnis vorkommen.");
                case Medium.Luft: return Modell.Common.Medium.LT;
                case Medium.Lüftung: return Modell.Common.Medium.LT;
                case Medium.Trinkwasser: return Modell.Common.Medium.PWC;
                case Medium.Unbekannt: throw new ArgumentException($"Unbekanntes Medium '{m}'.");
                case Medium.Brauchwasser: return Modell.Common.Medium.NPW;
                case Medium.NPW: return Modell.Common.Medium.NPW;
                case Medium.Regenwasser: return Modell.Common.Medium.RW;
                case Medium.Abwasser: return Modell.Common.Medium.SW;
                case Medium.Schmutzwasser: return Modell.Common.Medium.SW;
                case Medium.Mischwasser: return Modell.Common.Medium.AMW;
                case Medium.DruckentwässerungAbwasser: return Modell.Common.Medium.RWDR;
                case Medium.DruckentwässerungMischwasser: return Modell.Common.Medium.RWDR;
                case Medium.NotEntwässerung: return Modell.Common.Medium.NE;
                case Medium.Fett: return Modell.Common.Medium.FT;
                case Medium.Vakuum: return Modell.Common.Medium.VAC;
                case Medium.HeizwasserVorlauf: return Modell.Common.Medium.VL;
                case Medium.HeizwasserRücklauf: return Modell.Common.Medium.RL;
                case Medium.KaltwasserVorlauf: return Modell.Common.Medium.KVL;
                case Medium.KaltwasserRücklauf: return Modell.Common.Medium.KRL;
                case Medium.Kaltwasser: return Modell.Common.Medium.PWC;
                case Medium.PWC: return Modell.Common.Medium.PWC;
                case Medium.Warmwasser: return Modell.Common.Medium.PWH;
                case Medium.Trinkwarmwasser: return Modell.Common.Medium.PWH;
                case Medium.PWH: return Modell.Common.Medium.PWH;
                case Medium.PWH_C: return Modell.Common.Medium.PWH_C;
                case Medium.KaltwasserZirkulation: return Modell.Common.Medium.PWC_C;
                case Medium.ColdAndHotWaterCirculation: return Modell.Common.Medium.PWC_AB;
                case Medium.FireFightingWater: return Modell.Common.Medium.HYDR;
                // Any value not listed, such as an integer cast to Medium outside its named
                // members, throws ArgumentOutOfRangeException carrying that value.
                default: throw new ArgumentOutOfRangeException(nameof(m), m, null);
            }
        }

        /// <summary>
        /// A missing value becomes the type's default, for example a null double? yields 0.0 and a
        /// null int? yields 0, so a caller cannot tell an absent value from a real zero.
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
