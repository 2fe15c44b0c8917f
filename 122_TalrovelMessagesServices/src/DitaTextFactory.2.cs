/*
 * Builds DitaText messages by handing a fixed lookup key, and sometimes a set of named placeholder
 * values, to DitaTextLookup.GetDitaText. Each method either passes only the key or also passes a
 * new Dictionary<string, object> that maps placeholder names to the caller's strings. The class
 * keeps no fields here, so calls share no state and can be made in any order. Finding the text,
 * filling in the values and handling an unknown key all happen inside DitaTextLookup; this code
 * only picks the key and names the values.
 */
using Talrovel.Messages.Contracts;
using System.Collections.Generic;

namespace Talrovel.Messages.Services
{
    /// <summary>
    /// Helper class for easy and type safe usage of DITA messages.
    /// </summary>
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// In every method here, the key literal is spelled exactly like the method name. The
        /// compiler never links the two, though. If only the literal is edited, a different entry
        /// is requested and nothing fails to build, so a rename has to change both together.
        /// </summary>
        public static DitaText AW_LueftungszusammenFuehrungen()
        {
            // Methods without parameters call the one-argument overload, so they supply no
            // placeholder values at all. Methods that take arguments use the two-argument form
            // shown further down.
            return DitaTextLookup.GetDitaText("AW_LueftungszusammenFuehrungen");
        }
        public static DitaText AW_LüftungHebeanlage()
        {
            // This key is written with an umlaut, while the key on the method above spells the
            // same sound as "ue". String keys compare ordinally by default, so the two spellings
            // are separate keys. Normalising one spelling to match the other would change which
            // entry is requested.
            return DitaTextLookup.GetDitaText("AW_LüftungHebeanlage");
        }
        public static DitaText AW_MehrAls1EntwaesserungsObjekt()
        {
            return DitaTextLookup.GetDitaText("AW_MehrAls1EntwaesserungsObjekt");
        }
        public static DitaText AW_MehrAlsEinVakuumVentil()
        {
            return DitaTextLookup.GetDitaText("AW_MehrAlsEinVakuumVentil");
        }
        /// <summary>
        /// Both parameters are strings, so swapping the arguments still compiles but files each
        /// value under the other name. For example, a call with ("1.2", "0.3") stores
        /// verfügbarerDruck = "1.2" and fehlenderDruck = "0.3", and the reversed call stores them
        /// the other way round.
        /// </summary>
        public static DitaText AW_NichtGenuegendDruckInTeilstrecke(string verfügbarerDruck, string fehlenderDruck)
        {
            return DitaTextLookup.GetDitaText("AW_NichtGenuegendDruckInTeilstrecke",
                new Dictionary<string, object>
                {
                    { "verfügbarerDruck", verfügbarerDruck },
                    { "fehlenderDruck", fehlenderDruck },
                });
        }
        /// <summary>
        /// The placeholder name flächenBezeichnung is shared by AW_Rueckstau_Success and
        /// AW_UngueltigeDachflaechenReferenz. The three methods send the same name under different
        /// lookup keys.
        /// </summary>
        public static DitaText AW_NichtSchadloseUeberflutung(string flächenBezeichnung)
        {
            return DitaTextLookup.GetDitaText("AW_NichtSchadloseUeberflutung",
                new Dictionary<string, object>
                {
                    { "flächenBezeichnung", flächenBezeichnung },
                });
        }
        public static DitaText AW_NichtSchadlosUeberflutbar()
        {
            return DitaTextLookup.GetDitaText("AW_NichtSchadlosUeberflutbar");
        }
        /// <summary>
        /// The success variant has its own key and no parameters, while the method above covers the
        /// other outcome under a separate key. Callers choose between them; this class does not.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar_Success()
        {
            return DitaTextLookup.GetDitaText("AW_NichtSchadlosUeberflutbar_Success");
        }
        /// <summary>
        /// A null argument is not checked here. Dictionary allows null values, so null is stored
        /// under "notauslauf" and passed on unchanged.
        /// </summary>
        public static DitaText AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung(string notauslauf)
        {
            return DitaTextLookup.GetDitaText("AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung",
                new Dictionary<string, object>
                {
                    { "notauslauf", notauslauf },
                });
        }
        /// <summary>
        /// The digit inside this key is part of the literal and is passed on exactly as written.
        /// </summary>
        public static DitaText AW_Nur1RegenrueckhalteraumProFliessweg()
        {
            return DitaTextLookup.GetDitaText("AW_Nur1RegenrueckhalteraumProFliessweg");
        }
        public static DitaText AW_OffenerSchachtInnerhalbGebäude(string bauteilName)
        {
            return DitaTextLookup.GetDitaText("AW_OffenerSchachtInnerhalbGebäude",
                new Dictionary<string, object>
                {
                    { "bauteilName", bauteilName },
                });
        }
        /// <summary>
        /// The values are taken as strings, so this class does no number formatting, unit handling
        /// or culture choice; the caller must format the values first. Passing "12.5" and "10"
        /// stores qIst = "12.5" and qSoll = "10", exactly as given.
        /// </summary>
        public static DitaText AW_Produktdaten_MaximalQueberschritten(string qIst, string qSoll)
        {
            return DitaTextLookup.GetDitaText("AW_Produktdaten_MaximalQueberschritten",
                new Dictionary<string, object>
                {
                    { "qIst", qIst },
                    { "qSoll", qSoll },
                });
        }
        /// <summary>
        /// There is one placeholder, named after the parameter in the same lowercase-first
        /// spelling.
        /// </summary>
        public static DitaText AW_ProdukteigenschaftNichtVorhanden(string produkteigenschaft)
        {
            return DitaTextLookup.GetDitaText("AW_ProdukteigenschaftNichtVorhanden",
                new Dictionary<string, object>
                {
                    { "produkteigenschaft", produkteigenschaft },
                });
        }
        public static DitaText AW_PumpStationNutzvolumen()
        {
            return DitaTextLookup.GetDitaText("AW_PumpStationNutzvolumen");
        }
        public static DitaText AW_RegenrueckhalteraumDrosselabflussFehlt()
        {
            return DitaTextLookup.GetDitaText("AW_RegenrueckhalteraumDrosselabflussFehlt");
        }
        public static DitaText AW_RegenrueckhalteraumVolumenFehlt()
        {
            return DitaTextLookup.GetDitaText("AW_RegenrueckhalteraumVolumenFehlt");
        }
        /// <summary>
        /// The placeholder regenrückhalteraum uses "ü", while the key and the method name spell the
        /// same word with "ue". The key and the placeholder name are matched separately, so neither
        /// should be changed to match the other.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumZuKlein(string regenrückhalteraum, string benötigtesVolumen)
        {
            return DitaTextLookup.GetDitaText("AW_RegenrueckhalteraumZuKlein",
                new Dictionary<string, object>
                {
                    { "regenrückhalteraum", regenrückhalteraum },
                    { "benötigtesVolumen", benötigtesVolumen },
                });
        }
        /// <summary>
        /// This key contains "ä" where many neighbouring keys use two-letter spellings. It is kept
        /// exactly as written.
        /// </summary>
        public static DitaText AW_RegenspendeNotentwässerungZuKlein()
        {
            return DitaTextLookup.GetDitaText("AW_RegenspendeNotentwässerungZuKlein");
        }
        public static DitaText AW_RegenspendenUngueltig()
        {
            return DitaTextLookup.GetDitaText("AW_RegenspendenUngueltig");
        }
        public static DitaText AW_RegenspendeNur1Eingang()
        {
            return DitaTextLookup.GetDitaText("AW_RegenspendeNur1Eingang");
        }
        /// <summary>
        /// This success message takes the same single placeholder as AW_NichtSchadloseUeberflutung.
        /// Only the key differs.
        /// </summary>
        public static DitaText AW_Rueckstau_Success(string flächenBezeichnung)
        {
            return DitaTextLookup.GetDitaText("AW_Rueckstau_Success",
                new Dictionary<string, object>
                {
                    { "flächenBezeichnung", flächenBezeichnung },
                });
        }
        public static DitaText AW_RW_GrundleitungMindestensDN100()
        {
            return DitaTextLookup.GetDitaText("AW_RW_GrundleitungMindestensDN100");
        }
        public static DitaText AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten()
        {
            return DitaTextLookup.GetDitaText("AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten");
        }
        public static DitaText AW_SammelhauptlüftungUmlenkung()
        {
            return DitaTextLookup.GetDitaText("AW_SammelhauptlüftungUmlenkung");
        }
        /// <summary>
        /// The placeholder names contain "ö", "ß" and "ü". Because dictionary keys compare
        /// ordinally, writing "groesste" would create a different entry.
        /// </summary>
        public static DitaText AW_SammelHauptZuKlein(string größteHauptlüftung, string mindestDurchmesser)
        {
            return DitaTextLookup.GetDitaText("AW_SammelHauptZuKlein",
                new Dictionary<string, object>
                {
                    { "größteHauptlüftung", größteHauptlüftung },
                    { "mindestDurchmesser", mindestDurchmesser },
                });
        }
        /// <summary>
        /// This method matches AW_StauhoehenValidierung except for its key and its middle
        /// placeholder, which is named freifläche rather than dachfläche. The order is the measured
        /// value first, then the area, then the limit.
        /// </summary>
        public static DitaText AW_StauhoehenAufFreiflaechenValidierung(string stauhöheVorhanden, string freifläche, string maxZulStauhöhe)
        {
            return DitaTextLookup.GetDitaText("AW_StauhoehenAufFreiflaechenValidierung",
                new Dictionary<string, object>
                {
                    { "stauhöheVorhanden", stauhöheVorhanden },
                    { "freifläche", freifläche },
                    { "maxZulStauhöhe", maxZulStauhöhe },
                });
        }
        /// <summary>
        /// The three strings go under stauhöheVorhanden, dachfläche and maxZulStauhöhe in parameter
        /// order. For example, ("40", "D1", "35") stores those three values under those names.
        /// </summary>
        public static DitaText AW_StauhoehenValidierung(string stauhöheVorhanden, string dachfläche, string maxZulStauhöhe)
        {
            return DitaTextLookup.GetDitaText("AW_StauhoehenValidierung",
                new Dictionary<string, object>
                {
                    { "stauhöheVorhanden", stauhöheVorhanden },
                    { "dachfläche", dachfläche },
                    { "maxZulStauhöhe", maxZulStauhöhe },
                });
        }
        public static DitaText AW_SW_GrundleitungMindestensDN80()
        {
            return DitaTextLookup.GetDitaText("AW_SW_GrundleitungMindestensDN80");
        }
        public static DitaText AW_TeilstreckentypNichtBestimmbar()
        {
            return DitaTextLookup.GetDitaText("AW_TeilstreckentypNichtBestimmbar");
        }
        /// <summary>
        /// With ("95", "TS1", "TS2", "90"), the dictionary holds winkel = "95", teilstrecke1 =
        /// "TS1", teilstrecke2 = "TS2" and minWinkel = "90". Its sibling method is the same, but
        /// the last name is maxWinkel.
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelGroesser90Grad(string winkel, string teilstrecke1, string teilstrecke2, string minWinkel)
        {
            return DitaTextLookup.GetDitaText("AW_TeilstreckenWinkelGroesser90Grad",
                new Dictionary<string, object>
                {
                    { "winkel", winkel },
                    { "teilstrecke1", teilstrecke1 },
                    { "teilstrecke2", teilstrecke2 },
                    { "minWinkel", minWinkel },
                });
        }
        /// <summary>
        /// The only difference from the method above is the key and the last placeholder name,
        /// maxWinkel. A call must use whichever method its check needs.
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelKleiner90Grad(string winkel, string teilstrecke1, string teilstrecke2, string maxWinkel)
        {
            return DitaTextLookup.GetDitaText("AW_TeilstreckenWinkelKleiner90Grad",
                new Dictionary<string, object>
                {
                    { "winkel", winkel },
                    { "teilstrecke1", teilstrecke1 },
                    { "teilstrecke2", teilstrecke2 },
                    { "maxWinkel", maxWinkel },
                });
        }
        /// <summary>
        /// The single value goes under teilstreckeNr, so the caller supplies the label, already
        /// formatted.
        /// </summary>
        public static DitaText AW_TsOhneGefaelle(string teilstreckeNr)
        {
            return DitaTextLookup.GetDitaText("AW_TsOhneGefaelle",
                new Dictionary<string, object>
                {
                    { "teilstreckeNr", teilstreckeNr },
                });
        }
        public static DitaText AW_UebergangInnenAussenInFallleitung()
        {
            return DitaTextLookup.GetDitaText("AW_UebergangInnenAussenInFallleitung");
        }
        /// <summary>
        /// Four methods, from here down through the 45mm variant, send the same two names,
        /// aufstauhöhe and maxhöhe, under different keys. The numeric suffix in each key is part of
        /// the key literal, and nothing in this class computes it. Some of these keys write "hoehe"
        /// and others "höhe", and each spelling must stay as it is.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhoehe_70mm(string aufstauhöhe, string maxhöhe)
        {
            return DitaTextLookup.GetDitaText("AW_UeberschreitungAufstauhoehe_70mm",
                new Dictionary<string, object>
                {
                    { "aufstauhöhe", aufstauhöhe },
                    { "maxhöhe", maxhöhe },
                });
        }
        public static DitaText AW_UeberschreitungAufstauhöheDruckentwässerung_55mm(string aufstauhöhe, string maxhöhe)
        {
            return DitaTextLookup.GetDitaText("AW_UeberschreitungAufstauhöheDruckentwässerung_55mm",
                new Dictionary<string, object>
                {
                    { "aufstauhöhe", aufstauhöhe },
                    { "maxhöhe", maxhöhe },
                });
        }
        public static DitaText AW_UeberschreitungAufstauhöhe_35mmKleinerDN125(string aufstauhöhe, string maxhöhe)
        {
            return DitaTextLookup.GetDitaText("AW_UeberschreitungAufstauhöhe_35mmKleinerDN125",
                new Dictionary<string, object>
                {
                    { "aufstauhöhe", aufstauhöhe },
                    { "maxhöhe", maxhöhe },
                });
        }
        public static DitaText AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125(string aufstauhöhe, string maxhöhe)
        {
            return DitaTextLookup.GetDitaText("AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125",
                new Dictionary<string, object>
                {
                    { "aufstauhöhe", aufstauhöhe },
                    { "maxhöhe", maxhöhe },
                });
        }
        /// <summary>
        /// The caller passes the dimension as text, for example "DN125", and it is stored under
        /// "dimension" without any change.
        /// </summary>
        public static DitaText AW_UmgehungsleitungGroesserDN100(string dimension)
        {
            return DitaTextLookup.GetDitaText("AW_UmgehungsleitungGroesserDN100",
                new Dictionary<string, object>
                {
                    { "dimension", dimension },
                });
        }
        public static DitaText AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach()
        {
            return DitaTextLookup.GetDitaText("AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach");
        }
        /// <summary>
        /// This placeholder name spells the vowel as "ue", unlike the umlaut names used in other
        /// methods.
        /// </summary>
        public static DitaText AW_UnerlaubteLueftungImDurchgang(string lueftungsTeilstreckenTyp)
        {
            return DitaTextLookup.GetDitaText("AW_UnerlaubteLueftungImDurchgang",
                new Dictionary<string, object>
                {
                    { "lueftungsTeilstreckenTyp", lueftungsTeilstreckenTyp },
                });
        }
        public static DitaText AW_UnerlaubteSchleife()
        {
            return DitaTextLookup.GetDitaText("AW_UnerlaubteSchleife");
        }
        public static DitaText AW_UngueltigeDachflaechenReferenz(string flächenBezeichnung)
        {
            return DitaTextLookup.GetDitaText("AW_UngueltigeDachflaechenReferenz",
                new Dictionary<string, object>
                {
                    { "flächenBezeichnung", flächenBezeichnung },
                });
        }
        public static DitaText AW_UngueltigerFliesswegDoppelteTeilstrecke()
        {
            return DitaTextLookup.GetDitaText("AW_UngueltigerFliesswegDoppelteTeilstrecke");
        }
        /// <summary>
        /// The element type comes first and the medium second. Both are plain strings, so reversing
        /// them is not caught at compile time.
        /// </summary>
        public static DitaText AW_UngültigerTeilstreckentyp(string teilstreckenTyp, string medium)
        {
            return DitaTextLookup.GetDitaText("AW_UngültigerTeilstreckentyp",
                new Dictionary<string, object>
                {
                    { "teilstreckenTyp", teilstreckenTyp },
                    { "medium", medium },
                });
        }
        public static DitaText AW_UnterschiedlicheRegenereignisse()
        {
            return DitaTextLookup.GetDitaText("AW_UnterschiedlicheRegenereignisse");
        }
        /// <summary>
        /// The name teilstreckenTyp is also used here and in AW_VAC_MehrAls1EingangsTeilstrecke,
        /// each time under a different key.
        /// </summary>
        public static DitaText AW_UnzulaessigerTeilstreckenTypNachFall(string teilstreckenTyp)
        {
            return DitaTextLookup.GetDitaText("AW_UnzulaessigerTeilstreckenTypNachFall",
                new Dictionary<string, object>
                {
                    { "teilstreckenTyp", teilstreckenTyp },
                });
        }
        /// <summary>
        /// Keys in the AW_VAC_ group mix "ß" and "ü" with "ae" spellings; each literal is passed
        /// exactly as written.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneFußstück()
        {
            return DitaTextLookup.GetDitaText("AW_VAC_FließwegOhneFußstück");
        }
        public static DitaText AW_VAC_FließwegOhnePumpe()
        {
            return DitaTextLookup.GetDitaText("AW_VAC_FließwegOhnePumpe");
        }
        public static DitaText AW_VAC_FließwegOhneSammelTank()
        {
            return DitaTextLookup.GetDitaText("AW_VAC_FließwegOhneSammelTank");
        }
        /// <summary>
        /// The minimum goes first and the maximum second, and both are stored as strings without
        /// being compared. This class does not check that the minimum is smaller.
        /// </summary>
        public static DitaText AW_VAC_LaengenSammelanschluss(string minLängeSammelanschluss, string maxLängeSammelanschluss)
        {
            return DitaTextLookup.GetDitaText("AW_VAC_LaengenSammelanschluss",
                new Dictionary<string, object>
                {
                    { "minLängeSammelanschluss", minLängeSammelanschluss },
                    { "maxLängeSammelanschluss", maxLängeSammelanschluss },
                });
        }
        public static DitaText AW_VAC_MaxLaengeEinzelanschluss(string maxLängeEinzelanschluss)
        {
            return DitaTextLookup.GetDitaText("AW_VAC_MaxLaengeEinzelanschluss",
                new Dictionary<string, object>
                {
                    { "maxLängeEinzelanschluss", maxLängeEinzelanschluss },
                });
        }
        /// <summary>
        /// There are four placeholders, in this order: pump name, riser height, allowed hose length
        /// and actual length. All are strings, so the caller decides the units and decimals; ("P1",
        /// "2", "15", "18") stores those values one to one.
        /// </summary>
        public static DitaText AW_VAC_MaxSummeSchlauchLaengen(string pumpenName, string steigleitungsHöhe, string maxSchlauchLänge, string istLänge)
        {
            return DitaTextLookup.GetDitaText("AW_VAC_MaxSummeSchlauchLaengen",
                new Dictionary<string, object>
                {
                    { "pumpenName", pumpenName },
                    { "steigleitungsHöhe", steigleitungsHöhe },
                    { "maxSchlauchLänge", maxSchlauchLänge },
                    { "istLänge", istLänge },
                });
        }
        public static DitaText AW_VAC_MehrAls1EingangsTeilstrecke(string teilstreckenTyp)
        {
            return DitaTextLookup.GetDitaText("AW_VAC_MehrAls1EingangsTeilstrecke",
                new Dictionary<string, object>
                {
                    { "teilstreckenTyp", teilstreckenTyp },
                });
        }
        public static DitaText AW_VAC_MindestvolumenRohrnetz(string mindestVolumenRohrnetz, string istVolumenRohrnetz)
        {
            return DitaTextLookup.GetDitaText("AW_VAC_MindestvolumenRohrnetz",
                new Dictionary<string, object>
                {
                    { "mindestVolumenRohrnetz", mindestVolumenRohrnetz },
                    { "istVolumenRohrnetz", istVolumenRohrnetz },
                });
        }
        /// <summary>
        /// The previous type comes first and the current type second.
        /// AW_VAC_UnerwarteterTeilstreckenTyp below uses its own order, with the found type before
        /// the expected one.
        /// </summary>
        public static DitaText AW_VAC_UnerlaubterTeilstreckenTyp(string vorherigerTyp, string aktuellerTyp)
        {
            return DitaTextLookup.GetDitaText("AW_VAC_UnerlaubterTeilstreckenTyp",
                new Dictionary<string, object>
                {
                    { "vorherigerTyp", vorherigerTyp },
                    { "aktuellerTyp", aktuellerTyp },
                });
        }
        /// <summary>
        /// The found value goes under gefundenerTeilstreckenTyp and the expected value under
        /// erwarteterTeilstreckenTyp. Swapping the arguments would swap the two names the values
        /// end up under.
        /// </summary>
        public static DitaText AW_VAC_UnerwarteterTeilstreckenTyp(string gefundenerTeilstreckenTyp, string erwarteterTeilstreckenTyp)
        {
            return DitaTextLookup.GetDitaText("AW_VAC_UnerwarteterTeilstreckenTyp",
                new Dictionary<string, object>
                {
                    { "gefundenerTeilstreckenTyp", gefundenerTeilstreckenTyp },
                    { "erwarteterTeilstreckenTyp", erwarteterTeilstreckenTyp },
                });
        }
        public static DitaText AW_VAC_VakuumVentilNichtErstesBauteil()
        {
            return DitaTextLookup.GetDitaText("AW_VAC_VakuumVentilNichtErstesBauteil");
        }
        public static DitaText AW_VAC_VakuumVentilNichtHoechsterPunkt()
        {
            return DitaTextLookup.GetDitaText("AW_VAC_VakuumVentilNichtHoechsterPunkt");
        }
        public static DitaText AW_VAC_WinkelInSteigleitung()
        {
            return DitaTextLookup.GetDitaText("AW_VAC_WinkelInSteigleitung");
        }
        public static DitaText AW_VakuumAbsperrVentilNurVertikal()
        {
            return DitaTextLookup.GetDitaText("AW_VakuumAbsperrVentilNurVertikal");
        }
        public static DitaText AW_VakuumEinzelanschlussleitungLängenProSammler()
        {
            return DitaTextLookup.GetDitaText("AW_VakuumEinzelanschlussleitungLängenProSammler");
        }
        /// <summary>
        /// Here the limit comes first and the actual count second, which is the opposite of
        /// AW_Produktdaten_MaximalQueberschritten, where the actual value leads. Counts are passed
        /// as strings, so a caller with an int must convert it first.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleAnzahlSammeltanks(string maxAnzahlSammeltanks, string istAnzahlSammeltanks)
        {
            return DitaTextLookup.GetDitaText("AW_VakuumPumpeMaximaleAnzahlSammeltanks",
                new Dictionary<string, object>
                {
                    { "maxAnzahlSammeltanks", maxAnzahlSammeltanks },
                    { "istAnzahlSammeltanks", istAnzahlSammeltanks },
                });
        }
        /// <summary>
        /// Again the maximum goes first and the actual value second;
        /// AW_ZuLangerVersprungInFallleitung below uses the same order.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleLaengeSteigleitungen(string maxHoehenversprung, string istHoehenversprung)
        {
            return DitaTextLookup.GetDitaText("AW_VakuumPumpeMaximaleLaengeSteigleitungen",
                new Dictionary<string, object>
                {
                    { "maxHoehenversprung", maxHoehenversprung },
                    { "istHoehenversprung", istHoehenversprung },
                });
        }
        public static DitaText AW_VakuumVentilAusserhalbSammelleitung()
        {
            return DitaTextLookup.GetDitaText("AW_VakuumVentilAusserhalbSammelleitung");
        }
        /// <summary>
        /// This placeholder is spelled verfuegbarerDruck with "ue", while
        /// AW_NichtGenuegendDruckInTeilstrecke uses verfügbarerDruck with "ü". Under ordinal
        /// comparison these are two different names.
        /// </summary>
        public static DitaText AW_VerfuegbarerDruckZuKlein(string verfuegbarerDruck)
        {
            return DitaTextLookup.GetDitaText("AW_VerfuegbarerDruckZuKlein",
                new Dictionary<string, object>
                {
                    { "verfuegbarerDruck", verfuegbarerDruck },
                });
        }
        public static DitaText AW_ZuLangerVersprungInFallleitung(string maxVersprungInMeter, string versprungInMeter)
        {
            return DitaTextLookup.GetDitaText("AW_ZuLangerVersprungInFallleitung",
                new Dictionary<string, object>
                {
                    { "maxVersprungInMeter", maxVersprungInMeter },
                    { "versprungInMeter", versprungInMeter },
                });
        }
        /// <summary>
        /// The placeholder starts with a capital, "Bauteil". Because keys are case-sensitive, it is
        /// a different name from the lowercase "bauteil" used by
        /// BauteilIstNichtMitRohrnetzVerbunden.
        /// </summary>
        public static DitaText BauteilAnschlussPositionenSindIdentisch(string Bauteil)
        {
            return DitaTextLookup.GetDitaText("BauteilAnschlussPositionenSindIdentisch",
                new Dictionary<string, object>
                {
                    { "Bauteil", Bauteil },
                });
        }
        public static DitaText BauteilBeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            return DitaTextLookup.GetDitaText("BauteilBeschriftungsAttributNichtBerechenbar",
                new Dictionary<string, object>
                {
                    { "PropertyName", PropertyName },
                });
        }
        public static DitaText BauteilDimensionierungNichtMoeglich(string bauteilName, string fehlerDetails)
        {
            return DitaTextLookup.GetDitaText("BauteilDimensionierungNichtMoeglich",
                new Dictionary<string, object>
                {
                    { "bauteilName", bauteilName },
                    { "fehlerDetails", fehlerDetails },
                });
        }
        /// <summary>
        /// The count comes in as a string, so a caller holding a number must convert it, for
        /// example 3 to "3", before calling.
        /// </summary>
        public static DitaText BauteileSindNichtMitRohrnetzVerbunden(string Anzahl_Bauteile)
        {
            return DitaTextLookup.GetDitaText("BauteileSindNichtMitRohrnetzVerbunden",
                new Dictionary<string, object>
                {
                    { "Anzahl_Bauteile", Anzahl_Bauteile },
                });
        }
        /// <summary>
        /// This method mirrors BauteilFalschAngeschlossen_EingangAlsAusgang: the part name goes
        /// first and the wrongly used connection second. Only the key and the second placeholder
        /// name differ.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangAlsEingang(string Bauteil, string AusgangsAnschluss)
        {
            return DitaTextLookup.GetDitaText("BauteilFalschAngeschlossen_AusgangAlsEingang",
                new Dictionary<string, object>
                {
                    { "Bauteil", Bauteil },
                    { "AusgangsAnschluss", AusgangsAnschluss },
                });
        }
        public static DitaText BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein(string Bauteil)
        {
            return DitaTextLookup.GetDitaText("BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein",
                new Dictionary<string, object>
                {
                    { "Bauteil", Bauteil },
                });
        }
        public static DitaText BauteilFalschAngeschlossen_EingangAlsAusgang(string Bauteil, string EingangsAnschluss)
        {
            return DitaTextLookup.GetDitaText("BauteilFalschAngeschlossen_EingangAlsAusgang",
                new Dictionary<string, object>
                {
                    { "Bauteil", Bauteil },
                    { "EingangsAnschluss", EingangsAnschluss },
                });
        }
        /// <summary>
        /// The count comes first and the part name second, the reverse of the name-first order used
        /// by nearby Bauteil methods.
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut(string Bauteilanzahl, string Bauteil)
        {
            return DitaTextLookup.GetDitaText("BauteilIstFalschHerumEingebaut",
                new Dictionary<string, object>
                {
                    { "Bauteilanzahl", Bauteilanzahl },
                    { "Bauteil", Bauteil },
                });
        }
        /// <summary>
        /// The success counterpart takes no values, even though the failure message above carries a
        /// count and a part name.
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut_Success()
        {
            return DitaTextLookup.GetDitaText("BauteilIstFalschHerumEingebaut_Success");
        }
        /// <summary>
        /// The lowercase "bauteil" is a different dictionary key from the capitalised "Bauteil"
        /// used in the methods above.
        /// </summary>
        public static DitaText BauteilIstNichtMitRohrnetzVerbunden(string bauteil)
        {
            return DitaTextLookup.GetDitaText("BauteilIstNichtMitRohrnetzVerbunden",
                new Dictionary<string, object>
                {
                    { "bauteil", bauteil },
                });
        }
        /// <summary>
        /// The two part types are stored in argument order, so reversing them swaps which one is
        /// stored under Bauteiltyp1.
        /// </summary>
        public static DitaText BauteilKannNichtSoVerwendetWerden(string Bauteiltyp1, string Bauteiltyp2)
        {
            return DitaTextLookup.GetDitaText("BauteilKannNichtSoVerwendetWerden",
                new Dictionary<string, object>
                {
                    { "Bauteiltyp1", Bauteiltyp1 },
                    { "Bauteiltyp2", Bauteiltyp2 },
                });
        }
        public static DitaText BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden(string Bauteil)
        {
            return DitaTextLookup.GetDitaText("BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden",
                new Dictionary<string, object>
                {
                    { "Bauteil", Bauteil },
                });
        }

        /// <summary>
        /// This key takes no placeholders, so only the fixed key is passed.
        /// </summary>
        public static DitaText BauteilKreuzungsPunktWirdNichtUnterstuetzt()
        {
            return DitaTextLookup.GetDitaText("BauteilKreuzungsPunktWirdNichtUnterstuetzt");
        }

        public static DitaText BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar(string bauteil)
        {
            return DitaTextLookup.GetDitaText("BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar",
                new Dictionary<string, object>
                {
                    { "bauteil", bauteil },
                });
        }
        /// <summary>
        /// The part name is stored under "bauteil" and the second value under "produktfolge", both
        /// lowercase-first, in argument order.
        /// </summary>
        public static DitaText BauteilProduktNichtVerfuegbar(string bauteil, string produktfolge)
        {
            return DitaTextLookup.GetDitaText("BauteilProduktNichtVerfuegbar",
                new Dictionary<string, object>
                {
                    { "bauteil", bauteil },
                    { "produktfolge", produktfolge },
                });
        }
    }
}
