using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Common.Utilities.Attributes;
using System.Resources;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// Enum-Wrapper für alle möglichen Teilstreckentypen
    /// </summary>
    [Serializable]
    public struct TeilstreckenTyp
    {
        /// <summary>
        /// Trinkwasser-Typen, bei denen eine PWC-Berechnung vorgesehen ist.
        /// </summary>
        public static readonly IEnumerable<Trinkwasser> AllePwcTeilstreckenTypen = EnumHelper.GetValues<Trinkwasser>().Except(new[]{
            Trinkwasser.InlinerInnenrohr,
            Trinkwasser.Spülleitung,
        });

        /// <summary>
        /// Trinkwasser-Typen, bei denen eine NPW-Berechnung vorgesehen ist.
        /// </summary>
        public static readonly IEnumerable<Trinkwasser> AlleNpwTeilstreckenTypen = EnumHelper.GetValues<Trinkwasser>().Except(new[]{
            Trinkwasser.InlinerInnenrohr,
            Trinkwasser.Spülleitung,
            Trinkwasser.InlinerAußenrohr,
            Trinkwasser.HausanschlussLeitung
        });

        /// <summary>
        /// Trinkwasser-Typen, bei denen eine HYDR-Berechnung vorgesehen ist.
        /// </summary>
        public static readonly IEnumerable<Trinkwasser> AlleHydrTeilstreckenTypen = EnumHelper.GetValues<Trinkwasser>().Except(new[]{
                                                                     Trinkwasser.InlinerInnenrohr,
                                                                     Trinkwasser.Spülleitung,
            Trinkwasser.InlinerAußenrohr,
            Trinkwasser.HausanschlussLeitung
        });

        /// <summary>
        /// Trinkwasser-Typen, bei denen eine PWH-Berechnung vorgesehen ist.
        /// </summary>
        public static readonly IEnumerable<Trinkwasser> AllePwhTeilstreckenTypen = EnumHelper.GetValues<Trinkwasser>().Except(new[]{
                                                                     Trinkwasser.HausanschlussLeitung,
            Trinkwasser.InlinerInnenrohr,
                                                                     Trinkwasser.Spülleitung
        });

        /// <summary>
        /// Trinkwasser-Typen, bei denen eine PWHC-Berechnung vorgesehen ist.
        /// </summary>
        public static readonly IEnumerable<Trinkwasser> AllePwhcTeilstreckenTypen = EnumHelper.GetValues<Trinkwasser>().Except(new[]{
            Trinkwasser.EinzelZuleitung,
            Trinkwasser.HausanschlussLeitung,
            Trinkwasser.StockwerksRingleitung,
            Trinkwasser.InlinerAußenrohr,
            Trinkwasser.Spülleitung
        });

        /// <summary>
        /// Trinkwasser-Typen, bei denen eine PWCAB-Berechnung vorgesehen ist.
        /// </summary>
        public static readonly IEnumerable<Trinkwasser> AllePwcabTeilstreckenTypen = new[] {
            Trinkwasser.Spülleitung
        };

        /// <summary>
        /// Trinkwasser-Typen, bei denen eine PWCC-Berechnung vorgesehen ist.
        /// </summary>
        public static readonly IEnumerable<Trinkwasser> AllePwccTeilstreckenTypen = EnumHelper.GetValues<Trinkwasser>().Except(new[]{
            Trinkwasser.EinzelZuleitung,
            Trinkwasser.HausanschlussLeitung,
            Trinkwasser.StockwerksRingleitung,
            Trinkwasser.InlinerAußenrohr,
            Trinkwasser.Spülleitung
        });

        /// <summary>
        /// Abwasser-Typen, bei denen es sich um Lüftungstypen handelt.
        /// </summary>
        public static readonly IEnumerable<Abwasser> AlleLüftungsTeilstreckenTypen = new[] {
            Abwasser.Hauptlüftung,
            Abwasser.Sammelhauptlüftung,
            Abwasser.DirekteNebenlüftung,
            Abwasser.IndirekteNebenlüftung,
            Abwasser.Umlüftung,
            Abwasser.Umgehungslüftung,
            Abwasser.Belüftungsventil
        };

        /// <summary>
        /// Abwasser-Typen, bei denen es sich um Sammeltypen handelt.
        /// </summary>
        public static readonly IEnumerable<Abwasser> AlleAbwasserSammelTeilstreckenTypen = EnumHelper.GetValues<Abwasser>().Except(AlleLüftungsTeilstreckenTypen);

        /// <summary>
        /// Abwasser-Typen, bei denen eine S-Berechnung vorgesehen ist.
        /// </summary>
        public static readonly IEnumerable<Abwasser> AlleSchmutzwasserTeilstreckenTypen = AlleAbwasserSammelTeilstreckenTypen;

        /// <summary>
        /// Abwasser-Typen, bei denen eine R-Berechnung vorgesehen ist.
        /// </summary>
        public static readonly IEnumerable<Abwasser> AlleRegenwasserTeilstreckenTypen = AlleAbwasserSammelTeilstreckenTypen;

        /// <summary>
        /// Abwasser-Typen, bei denen eine RD-Berechnung vorgesehen ist.
        /// </summary>
        public static readonly IEnumerable<Abwasser> AlleRegenwasserDruckTeilstreckenTypen = new[]
        {
            Abwasser.Einzelanschlussleitung,
            Abwasser.Sammelanschlussleitung,
            Abwasser.Fallleitung,
            Abwasser.Fallleitungsverzug,
            Abwasser.Sammelleitung,
        };

        /// <summary>
        /// Abwasser-Typen, bei denen eine SR-Berechnung vorgesehen ist.
        /// </summary>
        public static readonly IEnumerable<Abwasser> AlleMischwasserTeilstreckenTypen = AlleAbwasserSammelTeilstreckenTypen.Except(new[] { Abwasser.Einzelanschlussleitung });

        /// <summary>
        /// Abwasser-Typen, bei denen eine FM-Berechnung vorgesehen ist.
        /// </summary>
        public static readonly IEnumerable<Abwasser> AlleFettTeilstreckenTypen = AlleAbwasserSammelTeilstreckenTypen.Except(new[] {
            Abwasser.Kanalanschluss,
            Abwasser.Druckrohr
        });

        /// <summary>
        /// Abwasser-Typen, bei denen eine VAKUUM-Berechnung vorgesehen ist.
        /// </summary>
        public static readonly IEnumerable<Abwasser> AlleVakuumTeilstreckenTypen = new[] {
            Abwasser.Einzelanschlussleitung,
            Abwasser.Sammelanschlussleitung,
            Abwasser.Fallleitung,
            Abwasser.Sammelleitung
        };

        /// <summary>
        /// Abwasser-Typen, bei denen eine NOT-Berechnung vorgesehen ist.
        /// </summary>
        public static readonly IEnumerable<Abwasser> AlleNotEntwässerungsTeilstreckenTypen = AlleAbwasserSammelTeilstreckenTypen.Except(new[] {
                                                                                   Abwasser.Kanalanschluss,
                                                                                   Abwasser.Druckrohr,
                                                                                   Abwasser.Grundleitung
                                                                               });

        /// <summary>
        /// Abwasser-Typen, bei denen eine NOTD-Berechnung vorgesehen ist.
        /// </summary>
        public static readonly IEnumerable<Abwasser> AlleNotentwässerungDruckTeilstreckenTypen = AlleRegenwasserDruckTeilstreckenTypen;
        
        /// <summary>
        /// Abwasser-Typen, bei denen eine PF-Berechnung vorgesehen ist.
        /// </summary>
        public static readonly IEnumerable<Abwasser> AlleGrundleitungsTeilstreckenTypen = new[] {
                                                             Abwasser.Grundleitung,
                                                             Abwasser.Kanalanschluss
                                                         };


        /// <summary>
        /// Trinkwasser - Typen
        /// </summary>
        public enum Trinkwasser
        {
            /// <summary>
            /// Hausanschluss-Leitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("TW_HausanschlussLeitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Hausanschlussleitung")]
HausanschlussLeitung,

            /// <summary>
            /// Verteilungsleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("TW_VerteilungsLeitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Verteilungsleitung")]
VerteilungsLeitung,

            /// <summary>
            /// Steig- oder Fallleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("TW_SteigOderFallLeitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Steig-/Fallleitung")]
SteigOderFallLeitung,

            /// <summary>
            /// Stockwerks-Verteilungsleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("TW_StockwerksVerteilungsLeitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Stockwerks-Verteilungsleitung")]
StockwerksVerteilungsLeitung,

            /// <summary>
            /// Stockwerksleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("TW_StockwerksLeitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Stockwerksleitung")]
StockwerksLeitung,

            /// <summary>
            /// Einzelzuleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("TW_EinzelZuleitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Einzelzuleitung")]
EinzelZuleitung,

            /// <summary>
            /// Stockwerks-Ringleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("TW_StockwerksRingleitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Stockwerks-Ringleitung")]
StockwerksRingleitung,

            /// <summary>
            /// Inliner Innenrohr
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("TW_InlinerInnenrohr", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Inliner Innenrohr")]
InlinerInnenrohr,

            /// <summary>
            /// Inliner Hüllrohr
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("TW_InlinerAußenrohr", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Inliner Hüllrohr")]
InlinerAußenrohr,

            /// <summary>
            /// Spülleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("TW_Spülleitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Spülleitung")]
Spülleitung,

            /// <summary>
            /// Leitung nach vorn am Wassererwärmer im Warmwasserzirkulationssystem
            /// </summary>
            [System.ComponentModel.Description(@"Leitung am Wassererwärmer im Zirkulationssystem")]
NachVornWassererwärmerWarmwasserzirkulationssystem,

            /// <summary>
            /// Leitung vom Hauswasseranschluss bis 1 m nach der Hauswasserstation
            /// </summary>
            [System.ComponentModel.Description(@"Hauswasseranschluss bis 1 m nach HWR")]
VonHausWasseranschlussbis1mNachHWRLeitung,

            /// <summary>
            /// Rohr im Schaltbild (132's options insulate the hot-water ones by the drinking-water rules)
            /// </summary>
            [System.ComponentModel.Description(@"Rohr im Schaltbild")]
RohrSchaltbild,
            TripelstationsVerteiler,
            VorzonensVerteilungen,
            Anschlussleitungen,
            // Circulated branch lines, supply and return, that the circulation design (110) reads
            StichleitungZirkulation_WWWV,
            StichleitungZirkulation_WWWR,
            // Sections fed by an external constant-pressure supply, which the drinking-water section type detection (079) sets apart
            UnbekannteLeitung,
            // Types that the user may fix on a section and that the drinking-water section properties (079) check against the drawn type
            Kaltwasser,
            KaltwasserRueckfuehrung,
            Warmwasser,
        }

        /// <summary>
        /// Heizungs-Typen
        /// </summary>
        public enum Heizung
        {
            /// <summary>
            /// Erzeugerleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("HZ_KesselLeitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Erzeugerleitung")]
KesselLeitung,

            /// <summary>
            /// Verteilungsleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("HZ_VerteilungsLeitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Verteilungsleitung")]
VerteilungsLeitung,

            /// <summary>
            /// Steig- oder Fallleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("HZ_SteigOderFallLeitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Steig-/Fallleitung")]
SteigOderFallLeitung,

            /// <summary>
            /// Stockwerksleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("HZ_StockwerksLeitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Stockwerksleitung")]
StockwerksLeitung,

            /// <summary>
            /// Einzelzuleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("HZ_EinzelZuleitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Anschlussleitung")]
EinzelZuleitung,
            // The network sections of the heating result (167): primary, secondary and tertiary sections.
            Direktanschluss,
            Einspeisung,
            Zwischenanschluss,
            GetrennterStrang,
            UntergeordneterStrang,
        }

        // ACHTUNG dieser Enum wird vom PIPE-System in die DB geschrieben und darf deswegen nicht verändet werden (ab GiP Hydraulik 7.0)
        /// <summary>
        /// Abwasser - Typen
        /// </summary>
        public enum Abwasser
        {
            /// <summary>
            /// Grundstücks-/Anschlusskanal
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_Kanalanschluss", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Anschlusskanal")]
Kanalanschluss,

            /// <summary>
            /// Grundleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_Grundleitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Grundleitung")]
Grundleitung,

            /// <summary>
            /// Sammelleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_Sammelleitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Sammelleitung")]
Sammelleitung,

            /// <summary>
            /// Fallleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_Fallleitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Fallleitung")]
Fallleitung,

            /// <summary>
            /// Sammelanschlussleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_Sammelanschlussleitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Sammelanschlussleitung")]
Sammelanschlussleitung,

            /// <summary>
            /// Einzelanschlussleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_Einzelanschlussleitung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Einzelanschlussleitung")]
Einzelanschlussleitung,

            /// <summary>
            /// Druckrohrleitung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_Druckrohr", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Druckrohr")]
Druckrohr,

            /// <summary>
            /// Fallleitung Verzug
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_Fallleitungsverzug", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Fallleitungsverzug")]
Fallleitungsverzug,

            /// <summary>
            /// Hauptlüftung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_Hauptlüftung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Hauptlüftung")]
Hauptlüftung = 10,

            /// <summary>
            /// Sammelhauptlüftung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_Sammelhauptlüftung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Sammelhauptlüftung")]
Sammelhauptlüftung,

            /// <summary>
            /// Belüftungsventil
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_Belüftungsventil", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Belüftungsventil")]
Belüftungsventil,

            /// <summary>
            /// Direkte Nebenlüftung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_DirekteNebenlüftung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Direkte Nebenlüftung")]
DirekteNebenlüftung,

            /// <summary>
            /// Indirekte Nebenlüftung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_IndirekteNebenlüftung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Indirekte Nebenlüftung")]
IndirekteNebenlüftung,

            /// <summary>
            /// Umgehungslüftung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_Umgehungslüftung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Umgehungslüftung")]
Umgehungslüftung,

            /// <summary>
            /// Umlüftung
            /// </summary>
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_Umlüftung", typeof(Properties.BauteileResourceLoader))]
[System.ComponentModel.Description(@"Umlüftung")]
Umlüftung,

            // Section types by flow regime, that the wastewater options (206) give per medium
            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_SchmutzwasserAnlaufend", typeof(Properties.BauteileResourceLoader))]
            [System.ComponentModel.Description(@"Schmutzwasser anlaufend")]
            SchmutzwasserAnlaufend,

            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_SchmutzwasserLaufend", typeof(Properties.BauteileResourceLoader))]
            [System.ComponentModel.Description(@"Schmutzwasser laufend")]
            SchmutzwasserLaufend,

            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_SchmutzwasserFallend", typeof(Properties.BauteileResourceLoader))]
            [System.ComponentModel.Description(@"Schmutzwasser fallend")]
            SchmutzwasserFallend,

            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_RegenwasserAnlaufend", typeof(Properties.BauteileResourceLoader))]
            [System.ComponentModel.Description(@"Regenwasser anlaufend")]
            RegenwasserAnlaufend,

            [Talrovel.Common.Utilities.Attributes.EnumDescriptionAttribute("AW_RegenwasserLaufend", typeof(Properties.BauteileResourceLoader))]
            [System.ComponentModel.Description(@"Regenwasser laufend")]
            RegenwasserLaufend,

            // Section types that the wastewater calculation (209) reads: sewer, collecting pipes per
            // medium and vent pipes
            [System.ComponentModel.Description(@"Kanal")]
            Kanal,
            [System.ComponentModel.Description(@"Sammelleitung Mischwasser")]
            Sammelleitung_Mischwasser,
            [System.ComponentModel.Description(@"Sammelleitung Schmutzwasser")]
            Sammelleitung_Schmutzwasser,
            [System.ComponentModel.Description(@"Sammelleitung Regenwasser")]
            Sammelleitung_Regenwasser,
            [System.ComponentModel.Description(@"Entlüftungsleitung")]
            Entlüftungsleitung,
            [System.ComponentModel.Description(@"Liegende Entlüftungsleitung")]
            Liegende_Entlüftungsleitung,
            // Section types that 209's model detection reads: a sloped section (back-flip detection)
            // and the roof gutter inlet (length correction)
            [System.ComponentModel.Description(@"Gefälleleitung")]
            Gefaell,
            [System.ComponentModel.Description(@"Dachrinne Dacheinlauf")]
            DachRinneDachEinlauf,
            // Section types of a vacuum drainage that its pipe sizing (209) reads: main plateau, the
            // connection of a condensate collecting tank, confluence and collecting area
            [System.ComponentModel.Description(@"Hauptplateau")]
            Hauptplatteau,
            [System.ComponentModel.Description(@"Kondensatsammeltank-Anschluss")]
            KondensatsammeltankAnschluss,
            [System.ComponentModel.Description(@"Zusammenfluss")]
            Zusammenfluss,
            [System.ComponentModel.Description(@"Sammelbereich")]
            Sammelbereich,
        }

        /// <summary>
        /// aktueller Wert des TeilstreckenTyps
        /// </summary>
        public int Wert { get; }

        /// <summary>
        /// aktueller Wert des TeilstreckenTyps als String
        /// </summary>
        public string WertAlsString
        {
            // Example: Abwasser.Hauptlüftung gives "TeilstreckenTyp.Abwasser.Hauptlüftung". The
            // text uses member names, so renaming an enum member changes it, while ConvertToString
            // uses the number and is unaffected by renames.
            get
            {
                // EnumTyp is formatted by its member name, so the middle segment is always
                // "Trinkwasser", "Heizung" or "Abwasser" for the three defined trades.
                var enumTypName = $"{nameof(TeilstreckenTyp)}.{EnumTyp}.";
                // Enum.GetName returns null for a number with no member, so a Wert without a
                // matching member yields text ending in the trailing dot.
                if (IsTrinkwasser()) return enumTypName + Enum.GetName(typeof(Trinkwasser), Wert);
                if (IsHeizung()) return enumTypName + Enum.GetName(typeof(Heizung), Wert);
                if (IsAbwasser()) return enumTypName + Enum.GetName(typeof(Abwasser), Wert);

                // This is reached only when EnumTyp holds a number outside the three
                // TeilstreckenTypGewerk members, because each constructor sets one of them.
                throw new InvalidOperationException($"Nicht unterstützter Enumtyp: '{EnumTyp}'");
            }
        }

        /// <summary>
        /// Enum-Gewerk des TeilstreckenTyps
        /// </summary>
        public enum TeilstreckenTypGewerk
        {
            /// <summary>
            /// Trinkwasser
            /// </summary>
            Trinkwasser,

            /// <summary>
            /// Abwasser
            /// </summary>
            Abwasser,

            /// <summary>
            /// Heizung
            /// </summary>
            Heizung,
        }

        /// <summary>
        /// aktueller Enum-Typ des TeilstreckenTyps
        /// </summary>
        public TeilstreckenTypGewerk EnumTyp { get; }

        /// <summary>
        /// Standardkonstruktor über Trinkwasser-Typ
        /// </summary>
        /// <param name="trinkwasserTeilstreckenTyp"></param>
        public TeilstreckenTyp(Trinkwasser trinkwasserTeilstreckenTyp)
        {
            // default(TeilstreckenTyp) has Wert 0 and EnumTyp 0, which is Trinkwasser. An
            // uninitialised instance therefore compares equal to Trinkwasser.HausanschlussLeitung
            // rather than to an empty value.
            Wert = (int)trinkwasserTeilstreckenTyp;
            // Wert alone is ambiguous, because every enum here starts at 0. For example, 0 is
            // HausanschlussLeitung, KesselLeitung or Kanalanschluss. EnumTyp is what tells them
            // apart in equality, in the As methods and in the stored string.
            EnumTyp = TeilstreckenTypGewerk.Trinkwasser;
        }

        /// <summary>
        /// Standardkonstruktor über Heizungs-Typ
        /// </summary>
        /// <param name="heizungsTeilstreckenTyp"></param>
        public TeilstreckenTyp(Heizung heizungsTeilstreckenTyp)
        {
            // The number is stored as is, and no check is made that it names a defined Heizung
            // member.
            Wert = (int)heizungsTeilstreckenTyp;
            EnumTyp = TeilstreckenTypGewerk.Heizung;
        }

        /// <summary>
        /// Standardkonstruktor über Abwasser-Typ
        /// </summary>
        /// <param name="abwasserTeilstreckenTyp"></param>
        public TeilstreckenTyp(Abwasser abwasserTeilstreckenTyp)
        {
            // Abwasser numbers are not contiguous: Fallleitungsverzug is 7 and Hauptlüftung is 10.
            // ConvertToString stores these numbers, so moving or renumbering members changes the
            // meaning of saved strings.
            Wert = (int)abwasserTeilstreckenTyp;
            EnumTyp = TeilstreckenTypGewerk.Abwasser;
        }

        /// <summary>
        /// konvertiert den TeilstreckenTyp in den TrinkwasserTyp
        /// </summary>
        /// <returns>konvertierter Typ</returns>
        public Trinkwasser AsTrinkwasser()
        {
            // Only the trade is checked, not the number. The cast below returns whatever Wert
            // holds, even a number with no Trinkwasser member.
            if (!IsTrinkwasser())
                throw new InvalidOperationException($"Falscher Enum-Typ: '{EnumTyp}'. Erwartet: Trinkwasser.");
            // The cast is valid because Wert was written from a Trinkwasser value by the matching
            // constructor.
            return (Trinkwasser)Wert;
        }

        /// <summary>
        /// Überprüft, ob es sich um einen Trinkwasser-TeilstreckenTyp handelt.
        /// </summary>
        /// <returns>Indikator, ob es sich um einen Trinkwasser-Typ handelt.</returns>
        public bool IsTrinkwasser()
        {
            // The result depends only on EnumTyp, set once in the constructor. Wert plays no part.
            return EnumTyp == TeilstreckenTypGewerk.Trinkwasser;
        }

        /// <summary>
        /// konvertiert den TeilstreckenTyp in den HeizungsTyp
        /// </summary>
        /// <returns>konvertierter Typ</returns>
        public Heizung AsHeizung()
        {
            // Calling this on a Trinkwasser or Abwasser instance throws instead of reinterpreting
            // the shared number range as a Heizung member.
            if (!IsHeizung())
                throw new InvalidOperationException($"Falscher Enum-Typ: '{EnumTyp}'. Erwartet: Heizung.");
            // The cast is valid because Wert was written from a Heizung value by the matching
            // constructor.
            return (Heizung)Wert;
        }

        /// <summary>
        /// Überprüft, ob es sich um einen Heizung-TeilstreckenTyp handelt.
        /// </summary>
        /// <returns>Indikator, ob es sich um einen Heizungs-Typ handelt.</returns>
        public bool IsHeizung()
        {
            // The result depends only on EnumTyp, set once in the constructor.
            return EnumTyp == TeilstreckenTypGewerk.Heizung;
        }

        /// <summary>
        /// konvertiert den TeilstreckenTyp in den AbwasserTyp
        /// </summary>
        /// <returns>konvertierter Typ</returns>
        public Abwasser AsAbwasser()
        {
            // This guard is what prevents, for example, Trinkwasser 2 from being read as
            // Abwasser.Sammelleitung.
            if (!IsAbwasser())
                throw new InvalidOperationException($"Falscher Enum-Typ: '{EnumTyp}'. Erwartet: Abwasser.");
            // The cast is valid because Wert was written from an Abwasser value by the matching
            // constructor.
            return (Abwasser)Wert;
        }

        /// <summary>
        /// Überprüft, ob es sich um einen Abwasser-TeilstreckenTyp handelt.
        /// </summary>
        /// <returns>Indikator, ob es sich um einen Abwasser-Typ handelt.</returns>
        public bool IsAbwasser()
        {
            // The result depends only on EnumTyp, set once in the constructor.
            return EnumTyp == TeilstreckenTypGewerk.Abwasser;
        }

        /// <summary>
        /// Überprüft, ob es sich um einen Schmutzwasser- oder ein Mischwasser-TeilstreckenTyp handelt.
        /// </summary>
        /// <returns>Indikator, ob es sich um einen Schmutzwasser- oder ein Mischwasser-Typ handelt.</returns>
        public static bool IstAbwasserSammelTeilstreckenTyp(TeilstreckenTyp teilstreckenTyp)
        {
            // The check must come first because AsAbwasser throws for other trades. Trinkwasser
            // and Heizung therefore answer false instead of throwing.
            if (!teilstreckenTyp.IsAbwasser()) return false;
            var abwasserTyp = teilstreckenTyp.AsAbwasser();
            // AlleAbwasserSammelTeilstreckenTypen is a deferred Except query, so each call runs
            // the set difference again. Lüftung members are excluded, which makes this and
            // IstLüftungsTeilstreckenTyp mutually exclusive for every defined Abwasser member.
            return AlleAbwasserSammelTeilstreckenTypen.Contains(abwasserTyp);
        }

        /// <summary>
        /// Überprüft, ob es sich um einen Lüftung-Schmutzwasser- oder ein Lüftung-Mischwasser-TeilstreckenTyp handelt.
        /// </summary>
        /// <returns>Indikator, ob es sich um einen Lüftung-Schmutzwasser- oder ein Lüftung-Mischwasser-Typ handelt.</returns>
        public static bool IstLüftungsTeilstreckenTyp(TeilstreckenTyp teilstreckenTyp)
        {
            // The check must come first because AsAbwasser throws for other trades, which answer
            // false here.
            if (!teilstreckenTyp.IsAbwasser()) return false;
            var abwasserTyp = teilstreckenTyp.AsAbwasser();
            // This is a linear search over the seven listed Lüftung members.
            return AlleLüftungsTeilstreckenTypen.Contains(abwasserTyp);
        }

        /// <summary>
        /// gibt die Beschreibung des TeilstreckenTyps zurück
        /// </summary>
        /// <returns>Beschreibung des TeilstreckenTyps</returns>
        public override string ToString()
        {
            // The result is the translated display text, which can change with language and
            // resources. For storage or comparison, ConvertToString or the equality operators are
            // the stable choice.
            return Description;
        }

        /// <summary>
        /// sichere unveränderte rückwirkende Ermittlung der alten Referenzen (Umgewandelt am 24.07.2015 von Enum.GetDescription() auf neue Verhalten)
        /// </summary>
        internal string GetOldDescription()
        {
            // Per its summary, this keeps the description lookup used before translation was
            // introduced. It goes through the GetDescription extension on the enum value, not
            // through EnumTranslator, so its text can differ from GetDescription.
            if (IsTrinkwasser())
                return AsTrinkwasser().GetDescription();

            if (IsHeizung())
                return AsHeizung().GetDescription();

            if (IsAbwasser())
                return AsAbwasser().GetDescription();

            // This is reached only for an EnumTyp outside the three defined trades.
            throw new NotImplementedException($"TeilstreckenTyp '{EnumTyp}' wird noch nicht unterstützt.");
        }

        /// <summary>
        /// Element Description
        /// </summary>
        public string Description => GetDescription();

        /// <summary>
        /// gibt die Beschreibung des TeilstreckenTyps zurück
        /// </summary>
        /// <returns>Beschreibung des TeilstreckenTyps</returns>
        public string GetDescription()
        {
            // A null second argument is passed for every trade, so all three branches resolve
            // display text the same way.
            if (IsTrinkwasser())
                return EnumTranslator.GetDisplayValue(AsTrinkwasser(), null);

            if (IsHeizung())
                return EnumTranslator.GetDisplayValue(AsHeizung(), null);

            if (IsAbwasser())
                return EnumTranslator.GetDisplayValue(AsAbwasser(), null);

            // This is reached only for an EnumTyp outside the three defined trades.
            throw new NotImplementedException($"TeilstreckenTyp '{EnumTyp}' wird noch nicht unterstützt.");
        }
        
        /// <summary>
        /// Implementation Gleich-Operator (==)
        /// </summary>
        /// <param name="lTyp">linke Seite</param>
        /// <param name="rTyp">rechte Seite</param>
        /// <returns>Indikator von Gleichheit</returns>
        public static bool operator ==(TeilstreckenTyp lTyp, TeilstreckenTyp rTyp) { return lTyp.Wert == rTyp.Wert && lTyp.EnumTyp == rTyp.EnumTyp; }

        /// <summary>
        /// Implementation Ungleich-Operator (!=)
        /// </summary>
        /// <param name="lTyp">linke Seite</param>
        /// <param name="rTyp">rechte Seite</param>
        /// <returns>Indikator von Ungleichheit</returns>
        public static bool operator !=(TeilstreckenTyp lTyp, TeilstreckenTyp rTyp) { return !(lTyp == rTyp); }

        /// <summary>
        /// Implementation Be-Gleich-Methode
        /// </summary>
        /// <param name="obj">Vergleichsobjekt</param>
        /// <returns>Indikator von Gleichheit</returns>
        public override bool Equals(object obj) { return obj is TeilstreckenTyp typ ? this == typ : false; }

        /// <summary>
        /// Zurückgabe von Hashcode
        /// </summary>
        /// <returns>Hashcode</returns>
        public override int GetHashCode() { return Wert.GetHashCode(); }

        /// <summary>
        /// expliziter cast-Operator für den Trinkwasser-Typ
        /// </summary>
        /// <param name="teilstreckenTyp">der zu konvertierende TeilstreckenTyp</param>
        public static explicit operator Trinkwasser(TeilstreckenTyp teilstreckenTyp) => teilstreckenTyp.AsTrinkwasser();

        /// <summary>
        /// expliziter cast-Operator für den Heizungs-Typ
        /// </summary>
        /// <param name="teilstreckenTyp">der zu konvertierende TeilstreckenTyp</param>
        public static explicit operator Heizung(TeilstreckenTyp teilstreckenTyp) => teilstreckenTyp.AsHeizung();

        /// <summary>
        /// expliziter cast-Operator für den Abwasser-Typ
        /// </summary>
        /// <param name="teilstreckenTyp">der zu konvertierende TeilstreckenTyp</param>
        public static explicit operator Abwasser(TeilstreckenTyp teilstreckenTyp) => teilstreckenTyp.AsAbwasser();

        /// <summary>
        /// impliziter cast-Operator für den Trinkwasser-Typ
        /// </summary>
        /// <param name="trinkwasserTeilstreckenTyp">der zu konvertierende Typ</param>
        public static implicit operator TeilstreckenTyp(Trinkwasser trinkwasserTeilstreckenTyp) => new TeilstreckenTyp(trinkwasserTeilstreckenTyp);

        /// <summary>
        /// impliziter cast-Operator für den Heizungs-Typ
        /// </summary>
        /// <param name="heizungsTeilstreckenTyp">der zu konvertierende Typ</param>
        public static implicit operator TeilstreckenTyp(Heizung heizungsTeilstreckenTyp) => new TeilstreckenTyp(heizungsTeilstreckenTyp);

        /// <summary>
        /// impliziter cast-Operator für den Abwasser-Typ
        /// </summary>
        /// <param name="abwasserTeilstreckenTyp">der zu konvertierende Typ</param>
        public static implicit operator TeilstreckenTyp(Abwasser abwasserTeilstreckenTyp) => new TeilstreckenTyp(abwasserTeilstreckenTyp);

        /// <summary>
        /// konvertiert einen Enum-Wert in einen TeilstreckenTyp
        /// </summary>
        /// <param name="enumValue">der Enum-Wert, der konvertiert werden soll</param>
        /// <returns>konvertierter Enum-Wert</returns>
        public static TeilstreckenTyp FromEnumValue(Enum enumValue)
        {
            // A null enumValue matches no type pattern and falls to the default branch, where
            // GetType() throws NullReferenceException instead of the intended message.
            switch (enumValue)
            {
                // The match is on the exact nested enum type. An enum from another type with the
                // same member names is not accepted.
                case Trinkwasser trinkwasserTeilstreckenTyp:
                    return new TeilstreckenTyp(trinkwasserTeilstreckenTyp);

                case Heizung heizungsTeilstreckenTyp:
                    return new TeilstreckenTyp(heizungsTeilstreckenTyp);

                case Abwasser abwasserTeilstreckenTyp:
                    return new TeilstreckenTyp(abwasserTeilstreckenTyp);

                // Any other enum type is rejected, so every new trade enum needs its own case here
                // as well as in ConvertFromString.
                default:
                    throw new NotImplementedException($"Eine Konversion von '{enumValue.GetType()}' nach TeilstreckenTyp wird nicht unterstützt.");
            }
        }

        /// <summary> 
        /// alle Trinkwasserteilstreckentypen als TeilstreckenTyp
        /// </summary>
        public static IEnumerable<TeilstreckenTyp> TrinkwasserTeilstreckenTypen => Enum.GetValues(typeof(Trinkwasser)).Cast<Trinkwasser>().Select(tst => new TeilstreckenTyp(tst));

        /// <summary> 
        /// alle Heizungsteilstreckentypen als TeilstreckenTyp
        /// </summary>
        public static IEnumerable<TeilstreckenTyp> HeizungsTeilstreckenTypen => Enum.GetValues(typeof(Heizung)).Cast<Heizung>().Select(tst => new TeilstreckenTyp(tst));

        /// <summary> 
        /// alle Abwasserteilstreckentypen als TeilstreckenTyp
        /// </summary>
        public static IEnumerable<TeilstreckenTyp> AbwasserTeilstreckenTypen => Enum.GetValues(typeof(Abwasser)).Cast<Abwasser>().Select(tst => new TeilstreckenTyp(tst));

        /// <summary>
        /// konvertiert den TeilstreckenTyp in einen String
        /// </summary>
        /// <param name="teilstreckenTyp">der zu konvertierende Enum-Wert</param>
        /// <returns>konvertierter Enum-Wert</returns>
        public static string ConvertToString(TeilstreckenTyp teilstreckenTyp) => $"{teilstreckenTyp.EnumTyp}@{teilstreckenTyp.Wert}";

        /// <summary>
        /// konvertiert einen String in einen TeilstreckenTyp
        /// </summary>
        /// <param name="teilstreckenTypAsString">der zu konvertierende String</param>
        /// <returns>konvertierter Enum-Wert</returns>
        public static TeilstreckenTyp ConvertFromString(string teilstreckenTypAsString)
        {
            // This reads the format written by ConvertToString, such as "Abwasser@10". A null
            // argument throws NullReferenceException on Split.
            var parts = teilstreckenTypAsString.Split('@');
            // Anything with no '@' or with more than one is rejected. For example, "Abwasser"
            // alone or "A@B@1" both throw here.
            if (parts.Length != 2) throw new InvalidOperationException($"'{teilstreckenTypAsString}' ist kein gültiger TeilstreckenTyp");

            // The match is case-sensitive and uses the nested enum names. These equal the
            // TeilstreckenTypGewerk member names that ConvertToString writes, so round trips line
            // up.
            var enumTyp = parts[0];
            // A non-numeric part throws FormatException, and a number outside int throws
            // OverflowException. Both are different from the InvalidOperationException used for a
            // bad shape.
            var value = int.Parse(parts[1]);

            // The trade prefix alone chooses the enum, and the number is then cast without a range
            // check. For example, "Abwasser@8" produces an instance whose Wert has no Abwasser
            // member.
            switch (enumTyp)
            {
                case nameof(Trinkwasser):
                    // The cast accepts any int, and the constructor stores it unchanged.
                    return new TeilstreckenTyp((Trinkwasser)value);
                case nameof(Heizung):
                    return new TeilstreckenTyp((Heizung)value);
                case nameof(Abwasser):
                    return new TeilstreckenTyp((Abwasser)value);
                default:
                    // An unknown prefix, including "TeilstreckenTyp" or a different letter case,
                    // ends here.
                    throw new InvalidOperationException($"'{teilstreckenTypAsString}' ist kein gültiger TeilstreckenTyp");
            }
        }
    }
}
