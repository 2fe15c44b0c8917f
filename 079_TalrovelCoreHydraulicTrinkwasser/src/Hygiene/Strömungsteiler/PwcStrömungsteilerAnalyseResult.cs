/*
 * Holds the analysis result for one flow divider and its ring pipe, together with the data of the
 * largest flushing consumer and the largest WC consumer downstream of it. The constructor assigns
 * every value once, so the object is a snapshot taken when it is built. Only Ringleitung and
 * Fließweg can be reassigned afterwards. VerbraucherDaten stores a consumer's total flow and the
 * part of that flow that passes through the ring, and derives the through-flow from those two
 * values. WcVerbraucherDaten wraps such consumer data and adds two counts that describe water
 * exchange and stagnation in the WC.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend;
using Talrovel.Core.Products;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler
{
    /// <summary>
    /// The debugger view shows only the CAD handle, the divider dimension and the ring length. The
    /// trailing "m" is literal text that is appended to whatever the Länge value renders as.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("STT {StrömungsteilerCadHandle}. DN {StrömungsteilerDimension}. Ringlänge: {RingLänge}m")]
    public class PwcStrömungsteilerAnalyseResult
    {
        /// <summary>
        /// Arguments are stored as given, with no validation or copying, so a null argument becomes
        /// a null property. fließweg is the only optional argument and defaults to null.
        /// </summary>
        public PwcStrömungsteilerAnalyseResult(string strömungsteilerCadHandle, DatanormLink strömungsteilerDatanormLink,
            Volumenstrom auslegungsVolumenstrom,
            Volumenstrom turbulenzPunkt, Volumenstrom? durchgangsVolumenstrom, Volumenstrom? ringVolumenstrom,
            VerbraucherDaten größterNachgeschalteterSpülVerbraucher, WcVerbraucherDaten größterNachgeschalteterWcVerbraucher, int strömungsteilerDimension,
            int? ringDimension, Volumen ringVolumen, string ringWerkstoff, DatanormLink ringRohrProduktLink,
            Länge ringLänge,
            ZetaWert summeZetaRing,
            TrinkwasserTeilstrecke durchgangsteilstrecke, Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler.Strömungsteiler strömungsteiler, Ringleitung ringleitung, ITrinkwasserFließweg fließweg = null)
        {
            StrömungsteilerCadHandle = strömungsteilerCadHandle;
            StrömungsteilerDatanormLink = strömungsteilerDatanormLink;
            AuslegungsVolumenstrom = auslegungsVolumenstrom;
            TurbulenzPunkt = turbulenzPunkt;
            DurchgangsVolumenstrom = durchgangsVolumenstrom;
            RingVolumenstrom = ringVolumenstrom;
            GrößterNachgeschalteterSpülVerbraucher = größterNachgeschalteterSpülVerbraucher;
            GrößterNachgeschalteterWcVerbraucher = größterNachgeschalteterWcVerbraucher;
            StrömungsteilerDimension = strömungsteilerDimension;
            RingDimension = ringDimension;
            RingVolumen = ringVolumen;
            RingWerkstoff = ringWerkstoff;
            RingRohrProduktLink = ringRohrProduktLink;
            RingLänge = ringLänge;
            SummeZetaRing = summeZetaRing;
            Durchgangsteilstrecke = durchgangsteilstrecke;
            Strömungsteiler = strömungsteiler;
            Fließweg = fließweg;
            Ringleitung = ringleitung;
        }

        /// <summary>
        /// This property is settable, unlike most of the others, so the ring assigned at
        /// construction can be replaced later.
        /// </summary>
        public Ringleitung Ringleitung { get; set; }

        public Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler.Strömungsteiler Strömungsteiler { get; }
        public string StrömungsteilerCadHandle { get; }
        public DatanormLink StrömungsteilerDatanormLink { get; }
        public Volumenstrom AuslegungsVolumenstrom { get; }
        /// <summary>
        /// This is null when the constructor was called without a flow path, and it can be set
        /// afterwards.
        /// </summary>
        public ITrinkwasserFließweg Fließweg { get; set; }
        public Volumenstrom TurbulenzPunkt { get; }
        /// <summary>
        /// Both flow rates are nullable here, so null means no value was supplied. This differs
        /// from VerbraucherDaten, whose flow rates always hold a value.
        /// </summary>
        public Volumenstrom? DurchgangsVolumenstrom { get; }
        public Volumenstrom? RingVolumenstrom { get; }
        public int StrömungsteilerDimension { get; }
        /// <summary>
        /// The ring dimension may be absent, but the divider dimension is always set.
        /// </summary>
        public int? RingDimension { get; }
        public Volumen RingVolumen { get; }
        public string RingWerkstoff { get; }
        public DatanormLink RingRohrProduktLink { get; }
        public Länge RingLänge { get; }
        public ZetaWert SummeZetaRing { get; }
        public TrinkwasserTeilstrecke Durchgangsteilstrecke { get; }
        public VerbraucherDaten GrößterNachgeschalteterSpülVerbraucher { get; }
        public WcVerbraucherDaten GrößterNachgeschalteterWcVerbraucher { get; }
    }

    /// <summary>
    /// Holds one consumer's total flow and the share of that flow that goes through the ring, plus
    /// its article link.
    /// </summary>
    public class VerbraucherDaten
    {
        public VerbraucherDaten(Volumenstrom volumenstrom, Volumenstrom ringVolumenstrom, ArticleLink articleLink)
        {
            Volumenstrom = volumenstrom;
            ArticleLink = articleLink;
            RingVolumenstrom = ringVolumenstrom;
        }

        public Volumenstrom Volumenstrom { get; }
        public Volumenstrom RingVolumenstrom { get; }

        /// <summary>
        /// The through-flow is computed on every access as total minus ring flow. For example, a
        /// total of 0.4 l/s with 0.1 l/s through the ring gives 0.3 l/s.
        /// </summary>
        public Volumenstrom DurchgangsVolumenstrom
        {
            get
            {
                return Volumenstrom - RingVolumenstrom;
            }
        }

        public ArticleLink ArticleLink { get; }
    }

    /// <summary>
    /// Pairs a WC's consumer data with the number of flushes needed for a full water exchange and
    /// the number of downstream WCs that are counted in the stagnation balance.
    /// </summary>
    public class WcVerbraucherDaten
    {
        public WcVerbraucherDaten(VerbraucherDaten wc, int anzahlSpülungenFürVollständigenWasserwechsel,
            int anzahlNachgeschalteteWcs)
        {
            Wc = wc;
            AnzahlSpülungenFürVollständigenWasserwechsel = anzahlSpülungenFürVollständigenWasserwechsel;
            AnzahlNachgeschalteteWcs = anzahlNachgeschalteteWcs;
        }

        public VerbraucherDaten Wc { get; }

        /// <summary>
        /// Anzahl der Spülungen die für einen vollständigen Wasserwechsel benötigt werden
        /// </summary>
        public int AnzahlSpülungenFürVollständigenWasserwechsel { get; }

        /// <summary>
        /// Anzahl der dem Wc nachgeschalteten Wcs, die bilanziell für die Stagnation innerhalb des Wc relevant werden.
        /// </summary>
        public int AnzahlNachgeschalteteWcs { get; }
    }
}
