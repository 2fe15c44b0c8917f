/*
 * Lists resistance codes, grouped by comments into blocks, with a tail of further codes after the
 * air-duct block. No member has an explicit value, so each number is its position counted from 0,
 * as the trailing comments record up to 123. IFormstückMit2Anschlüssen exposes this enum as a
 * typed value, while IFormstück only exposes the code as a string.
 */
namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// Entspricht der VDI3805.17 Liste der Einzelwiderstandskurzzeichen (Einzelwiderstände) und VDI3805.17 Listing "W" Code.
    /// </summary>
    public enum EinzelwiderstandsKurzzeichen
    {
        /// <summary>
        /// Inserting, removing or reordering a member shifts the number of every later member and
        /// makes the trailing number comments wrong. Code or data that relies on the numbers would
        /// then read other codes, so new codes belong at the end.
        /// </summary>
        W90, // 0
        W45, // 1
        K, // 2
        RED, // 3
        TA, // 4
        TD, // 5
        TG, // 6
        TVA, // 7
        TVD, // 8
        TVG, // 9
        STV, // 10

        WS, // 11
        WSA, // 12
        WSD, // 13
        DB, // 14
        KO, // 15
        SO, // 16
        ES, // 17
        FA, // 18
        VA, // 19
        RS, // 20
        AS, // 21
        VS, // 22
        WSV, // 23
        DEN_CTTA, // 24
        DEN_CTTD, // 25
        DEN_HTTA, // 26
        DEN_HTTD, // 27
        BEL, // 28

        W70, // 29
        W30, // 30
        W15, // 31

        DEN_FRST, // 32
        DEN_TT, // 33
        DEN_FS, // 34

        // Named by the fitting and adapter search of the product data services.
        ku, // 35
        kl, // 36
        Wandscheibe, // 37
        FlügelradInline, // 38
        OhneWiderstandFürInlinegerätVerwendet, // 39
        // Sheet 29 resistance codes of the fitting adapters (Blatt 29, Tabelle 2).
        EW1, // 40
        EW2, // 41
        EW3, // 42
        EW4, // 43
        VZ01, // 44
        VZ02, // 45
        VZ03, // 46
        VZ04, // 47
        VZ05, // 48
        VZ06, // 49
        VZ07, // 50
        VZ08, // 51
        VZ09, // 52
        VZ10, // 53
        VZ11, // 54
        VZ12, // 55
        VZ13, // 56
        VZ14, // 57
        VZ15, // 58
        TkA03, // 59
        TKT04, // 60
        AKB01, // 61
        AKB02, // 62
        AKB03, // 63
        AST01, // 64
        AST02, // 65
        AST03, // 66
        AST04, // 67
        LÜV01, // 68
        SKB01, // 69
        SKB02, // 70
        SKB03, // 71
        SST01, // 72
        TÖTH01, // 73
        UNV01, // 74
        // Direction codes of the branch-fitting table of the sheet 29 adapters.
        ZsAbzweig_i, // 75
        ZsAbzweig_d, // 76
        ZsDurchgang_i, // 77
        ZsDurchgang_d, // 78
        ZsZusammen_i, // 79
        ZsZusammen_d, // 80
        ZsAbzweig_k, // 81
        ZsZusammen_l, // 82
        ZsAbzweig_ai, // 83
        ZsZusammen_ai, // 84
        ZsAbzweig_bi, // 85
        ZsZusammen_bi, // 86
        ZSA, // 87
        TaVst, // 88
        // Air-duct resistance codes (Blatt 1000, Tabelle 2) of the fitting-type table.
        BogenRe1E2A, // 89
        BogenRe1E11A, // 90
        BogenRe2E3A, // 91
        BogenRe2E13A, // 92
        BogenRe2E14A, // 93
        FormstueckA1T2A, // 94
        FormstueckA1T3A, // 95
        FormstueckA2T4A, // 96
        FormstueckA2T5A, // 97
        FormstueckA2T6A, // 98
        FormstueckA2T7A, // 99
        FormstueckA2T8A, // 100
        FormstueckA2T9A, // 101
        FormstueckA2T10A, // 102
        FormstueckA4T11A, // 103
        FormstueckA4T12A, // 104
        FormstueckA4T13A, // 105
        FormstueckA6T14A, // 106
        FormstueckA6T15A, // 107
        FormstueckA98T16I, // 108
        FormstueckB2T17A, // 109
        FormstueckB2T18A, // 110
        FormstueckC1T19A, // 111
        FormstückCT20A, // 112
        FormstückCT21A, // 113
        FormstueckT22A, // 114
        FormstueckT23A, // 115
        FormstueckT24I, // 116
        FormstueckT25I, // 117
        EndschalldaempferT26A, // 118
        VentilatorauslassT27A, // 119
        GitterT28A, // 120
        FormstueckT32A, // 121
        FormstückCT33A, // 122
        GitterCT34A, // 123,
        /// <summary>
        /// From here on the trailing numbers stop; counting on, Z12 is 124, PwhAbgang 126, Fußstück
        /// 135 and Schenkel, the last member, 139.
        /// </summary>
        Z12,
        Z13,
        PwhAbgang,
        PwhDurchgang,
        PwcAbgang,
        PwcDurchgang,
        /// <summary>
        /// __A and __X_ are ordinary identifiers and hold positions 130 and 131.
        /// </summary>
        __A,
        __X_,
        zy,
        zw,
        FortsatzTichelmann1U,
        Fußstück,
        Q,
        Transporttasche,
        UmsetzungZwischenStrangKlein,
        // Two straight inflows meeting at a branch component (124's connection situation of branches).
        Schenkel,
    }
}
