namespace Talrovel.VDI3805.Blatt32
{
    using System.ComponentModel;

    /// <summary>
    /// Aufbau eines Verteilers (700, Feld 4) und Zuordnung eines Bauteils (710.35, Feld 3).
    /// The member names match Talrovel.Material.TechnicalData.Verteiler.VerteilerAufbau, which the
    /// technical-data adapter parses them into by name.
    /// </summary>
    public enum VerteilerAufbau
    {
        [Description("Verteiler")]
        Verteiler = 1,

        [Description("Sammler")]
        Sammler = 2,

        /// <summary>
        /// Verteiler und Sammler in einem Bauteil (Doppelkammer).
        /// </summary>
        [Description("Verteiler und Sammler")]
        Kombination = 3
    }

    /// <summary>
    /// Art einer Vorschaltkomponente (710.02, Feld 3).
    /// </summary>
    public enum VerteilerKomponente
    {
        [Description("Absperrarmatur")]
        Absperrarmatur = 1,

        [Description("Regulierarmatur")]
        Regulierarmatur = 2,

        [Description("Durchflussmesser")]
        Durchflussmesser = 3,

        [Description("Wärmezähler")]
        Wärmezähler = 4,

        [Description("Sonstige")]
        Sonstige = 5
    }

    /// <summary>
    /// Lage eines Stutzens am Verteilerbalken (710.03, Feld 6).
    /// </summary>
    public enum Stutzenlage
    {
        [Description("oben")]
        Oben = 1,

        [Description("unten")]
        Unten = 2,

        [Description("vorne")]
        Vorne = 3,

        [Description("hinten")]
        Hinten = 4
    }

    /// <summary>
    /// Kennung des Rohrmaterials (Tabelle 1 des Blattes; 710.22, 710.33, 710.34). The records keep
    /// the code as text and parse it by name or number.
    /// </summary>
    public enum KennungRohrmaterial
    {
        [Description("Stahlrohr")]
        Stahl = 1,

        [Description("Edelstahlrohr")]
        Edelstahl = 2,

        [Description("Kupferrohr")]
        Kupfer = 3,

        [Description("Kunststoffrohr")]
        Kunststoff = 4,

        [Description("Mehrschichtverbundrohr")]
        Mehrschichtverbund = 5
    }

    /// <summary>
    /// Art der Erweiterung einer Regelkomponente (710.41, Feld 9).
    /// </summary>
    public enum ErweiterungsArt
    {
        [Description("Fest (Standard)")]
        Fest = 0,

        [Description("Optional")]
        Optional = 1
    }
}
