/*
 * Lists every kind of component a stored library entry can declare, for all of the trades'
 * networks. None of the members has an explicit value, so the 232 members are numbered 0 to 231 in
 * the order written. When values are read by name, as XmlSerializer does for enums, the member
 * names are the exact text expected in stored files. A stored name with no matching member here
 * makes that read fail. Because of this, renaming a member affects files read by name, and
 * reordering it affects data stored as numbers.
 */
using System;

#pragma warning disable 1591

namespace Talrovel.Core.BauteilLibrary.Persistence
{
    /// <summary>
    /// The serializable mark lets formatters that write numbers rather than names persist these
    /// values, which ties such data to the declaration order.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    public enum componentKind
    {
        /// <summary>
        /// AbluftEntity is 0 and each following member is one higher, so inserting a member
        /// anywhere but the end renumbers everything after it.
        /// </summary>
        AbluftEntity,
        AussenluftdurchlassEntity,
        ZuluftEntity,
        UeberstroemEntity,
        UeberstroemDownEntity,
        UeberstroemUpEntity,
        RaumEntity,
        WindroseEntity,
        /// <summary>
        /// NichtZugeordnet is the ninth member and so has the value 8.
        /// </summary>
        NichtZugeordnet,
        /// <summary>
        /// Several names contain ä, ö, ü or ß; they are matched character for character, so the
        /// source and the stored files must keep these letters intact in their encoding.
        /// </summary>
        AbwasserHausdurchführung,
        AbwasserHebeAnlage,
        AbwasserKleinHebeAnlage,
        AnbindungsKanal,
        AnschlussteilFt,
        AnschlussteilRw,
        BelüftungsVentil,
        Dachablauf,
        /// <summary>
        /// Dachablauf and Dachablauf_DR are separate members, as are Notablauf and Notablauf_DR;
        /// the underscore suffix is part of the name and must match exactly.
        /// </summary>
        Dachablauf_DR,
        Hofablauf,
        /// <summary>
        /// EntwässerungsObjekt and its AlsEinzelverbraucher and AlsMischverbraucher forms are three
        /// independent values; the same three-way split appears for FettVerbraucher.
        /// </summary>
        EntwässerungsObjektAlsEinzelverbraucher,
        EntwässerungsObjekt,
        EntwässerungsObjektAlsMischverbraucher,
        FettAbscheider,
        FettAbscheiderLt,
        FettAbscheiderTw,
        FettAbscheiderAha,
        FettAbscheiderAhaTw,
        FettVerbraucherAlsEinzelverbraucher,
        FettVerbraucherAlsMischverbraucher,
        FettVerbraucher,
        Lüftungshaube,
        Notablauf,
        Notablauf_DR,
        Notauslauf,
        PumpStation,
        Reinigungsöffnung,
        FallrohrStütze,
        RückstauVerschluss,
        Schacht,
        SchachtSwRw,
        RückstauSchacht,
        SchachtMit2Eingängen,
        SchachtMit3Eingängen,
        Entspannungspunkt,
        Regenspendenwechsel,
        Regenrückhalteraum,
        AbsperrVentilTeilstreckentrennend,
        HeizungsAnfangsÜbergabePunkt,
        HeizungsAnfangsÜbergabePunktOhnePumpe,
        KälteAnfangsÜbergabePunkt,
        KälteAnfangsÜbergabePunktOhnePumpe,
        /// <summary>
        /// Heizungs and Kälte variants are declared as parallel pairs, for example
        /// HeizungsDreiWegeMischerVorlauf and KälteDreiWegeMischerVorlauf; each is its own value,
        /// so a switch that handles one does not handle its partner.
        /// </summary>
        HeizungsDreiWegeMischerRücklauf,
        HeizungsDreiWegeMischerVorlauf,
        KälteDreiWegeMischerRücklauf,
        KälteDreiWegeMischerVorlauf,
        HeizungsEinspritzventil,
        KälteEinspritzventil,
        HeizungsEinKammernVerteiler,
        KälteEinKammernVerteiler,
        DifferenzdruckRegler,
        FußbodenHeizung,
        FußbodenheizungsRücklaufverschraubung,
        FußbodenheizungsThermostatventil,
        FußbodenHeizungsVerteiler,
        FußbodenHeizungsVerteilerEndBauteil,
        HeizKörper,
        HeizungsArmaturMitZetaWert,
        HeizungsFilter,
        HeizungsErsatzBauteil,
        HeizungsMembranAusdehnungsGefäß,
        HeizungsMessarmatur,
        HeizungsTerminierungsArmatur,
        HeizungsHydraulischeWeiche,
        KälteHydraulischeWeiche,
        Wärmetauscher,
        KälteWärmetauscher,
        KappenVentil,
        /// <summary>
        /// HZ_Kupplung, TW_StartBauteilPw, TW_TerminierungsBauteil and TW_HZ_TerminierungsBauteil
        /// carry underscore-separated prefixes. They are distinct from Kupplung, StartBauteilPw and
        /// TerminierungsBauteil, which are declared elsewhere in the list.
        /// </summary>
        HZ_Kupplung,
        HeizungsPufferspeicherDurchflossen,
        KältePufferspeicherDurchflossen,
        PufferspeicherNichtDurchflossen,
        Rücklaufverschraubung,
        StatischesThermostatventil,
        Strangregulierventil,
        Therme,
        ThermostatventilMitVolumenstromRegler,
        HeizungsÜbergangEinspritzleitung,
        KälteÜbergangEinspritzleitung,
        VentilHeizkörper,
        VolumenstromRegler,
        WärmeErzeuger,
        KälteErzeuger,
        HeizungsWärmeMengenZähler,
        KälteMengenZähler,
        WärmeVerbraucherMitKvOderZetaWert,
        KälteVerbraucherMitKvOderZetaWert,
        ZonenRegulierVentil,
        HeizungsZweiKammernVerteiler,
        KälteZweiKammernVerteiler,
        AbsperrVentil,
        Apparat,
        ApparatMitKvsWert,
        Schmutzfänger,
        AuslaufVentilPwc,
        AuslaufVentilPwh,
        AuslaufVentilNpw,
        TresorPwc,
        TresorNpw,
        Sicherheitstrennstation,
        SicherheitstrennstationKategorie5,
        SicherheitstrennstationKategorie52Zuläufe,
        Löschwasserübergabestation,
        WandhydrantTypS_PWC,
        WandhydrantTypS_HYDR,
        WandhydrantTypF,
        AutomatischesRegulierVentil,
        AutomatischesRegulierVentilMitAntrieb,
        EntnahmeSpülventilB,
        EntnahmeSpülventilC,
        Anschlussteil,
        AnschlussteilAw,
        AnschlussteilTw,
        EinzelVerbraucherPwMitSchmutzwasserAnschluss,
        EinzelVerbraucherPwMitFettAnschluss,
        EinzelVerbraucherPwcMitSchmutzwasserAnschluss,
        EinzelVerbraucherPwhMitSchmutzwasserAnschluss,
        EinzelVerbraucherNpwMitSchmutzwasserAnschluss,
        SpülrelevanterEinzelVerbraucherPwc,
        EinzelVerbraucherPwcMitFettAnschluss,
        EinzelVerbraucherPwhMitFettAnschluss,
        EinzelVerbraucherNpwMitFettAnschluss,
        EntnahmeSpülventilMitDoppelAnschluss,
        Hygienespülung,
        Kupplung,
        Strang,
        NeutralesBauteil,
        PipeSegment,
        TeilstreckenTrenner,
        BeschriftungsBauteil,
        TerminierungsBauteil,
        TrinkwasserBrandSchutzManschette,
        MischVerbraucherMitSchmutzwasserAnschluss,
        MischVerbraucherMitFettAnschluss,
        SpülrelevanterMischVerbraucher,
        FettVerbraucherSpülmaschine,
        StartBauteilPw,
        AbwasserAnfangsÜbergabePunkt,
        AbwasserDruckentwässerungAnfangsÜbergabePunkt,
        WcMitHygieneSpülung,
        DoppelDose,
        DruckErhöhungsAnlage,
        DruckMinderer,
        DruckMindererMitAbwasserAusgang,
        DurchlaufTrinkwasserErwärmerMitKvsWert,
        DurchlaufTrinkwasserErwärmerMitSchaltDruck,
        Filter,
        Enthärtungsanlage,
        HausanschlussGruppe,
        GebogenesRohr,
        HeizungsFüllArmaturTw,
        HeizungsFüllArmaturNpw,
        SpeicherTrinkwasserErwärmerMitZirkulation,
        GasDurchlauferhitzer,
        TW_HZ_TerminierungsBauteil,
        ThermoStation,
        ThermoStationMitHeizungsanbindung,
        ThermoStationMitZirkulation,
        ThermoStationMitZirkulationUndHeizungsanbindung,
        TrinkwasserPumpe,
        TrinkwasserSicherheitsVentil,
        InlinerFußBauteilPwc,
        InlinerFußBauteilPwh,
        InlinerKopfBauteilPwc,
        InlinerKopfBauteilPwh,
        KaltwasserKühler,
        KaltwasserRegulierVentil,
        KfrVentil,
        Kompensator,
        Messarmatur,
        MischVerbraucherAuslauf,
        ProbeentnahmeVentil,
        PwcThermotrenner,
        PwhThermotrenner,
        RingTstück,
        RohrTrenner,
        RohrTrennerPwNpw,
        Rückflussverhinderer,
        Spülventil,
        TW_StartBauteilPw,
        StatischesRegulierVentil,
        Strömungsteiler,
        TW_TerminierungsBauteil,
        ThermoBox,
        TrinkwasserMembranAusdehnungsGefäß,
        Wasserzähler,
        WasserzählerStrecke,
        ZirkulationsAnbindeBauteilMit2Anschlüssen,
        /// <summary>
        /// TSTÜCK is written in capitals and is a different member from RingTstück. Name matching
        /// in Enum.Parse by default and in XmlSerializer is case-sensitive, so stored text must use
        /// the same capitals.
        /// </summary>
        TSTÜCK,
        VentilEinsatz,
        TrinkwasserVerteiler,
        WcMitHygieneSpülungPwc,
        TerminierendesTrinkwasserMembranAusdehnungsGefäß,
        VakuumPumpe,
        KondensatAblauf,
        KondensatSammeltank,
        VakuumVentil,
        VakuumAbsperrVentil,
        TransportTasche,
        VakuumTank,
        VakuumVerteiler,
        VakuumFußstück,
        BottomTurnBackFlip,
        WohnungsÜbergabeStation,
        WohnungsÜbergabeStationMitHeizungsanbindung,
        WohnungsÜbergabeStationMitZirkulation,
        WohnungsÜbergabeStationMitZirkulationUndHeizungsanbindung,
        WohnungsÜbergabeStationMitNachfolgendemHeizungsNetz,
        WohnungsÜbergabeStationMitZirkulationUndNachfolgendemHeizungsNetz,
        BodenRückstauVerschluss,
        HahnblockMitThermostatventil,
        HahnblockVolumenstromgeregelt,
        HahnblockAbsperrung,
        ThermostatKopf1K,
        ThermostatKopf2K,
        EinrohrVentil,
        EinrohrThermostatVentil,
        EinrohrVolumenstromRegler,
        /// <summary>
        /// EinrohrAbsperrVentil has the value 227; the kinds added after it
        /// leave every existing number unchanged.
        /// </summary>
        EinrohrAbsperrVentil,
        Flächenheizung,
        HeizkörperModern,
        HeizflaechenBasis,
        Strangsymbol,
    }
}
