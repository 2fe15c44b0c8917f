namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// Entspricht der VDI3805.17 Liste der Einzelwiderstandskurzzeichen (Einzelwiderstände) und VDI3805.17 Listing "W" Code.
    /// </summary>
    public enum EinzelwiderstandsKurzzeichen
    {
        /// <summary>
        /// Values are implicit and follow declaration order, as the trailing indexes show; add new
        /// codes only at the end, or stored numbers will shift.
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

        /// <summary>
        /// W70, W30 and W15 come after BEL, so their numbers do not follow the angle order of W90
        /// and W45.
        /// </summary>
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
    }
}
