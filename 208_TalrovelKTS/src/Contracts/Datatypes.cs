namespace Talrovel.KTS.Contracts
{
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Common.Physics.Kennlinien;
    using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
    using Talrovel.KTS.Contracts.Result;
    using Talrovel.KTS.ObjectModel;

    /// <summary>
    /// Article data as offered to callers: two short texts, the Datanorm link and the price.
    /// </summary>
    public interface IKtsArticle
    {
        string ShortText1 { get; }

        string ShortText2 { get; }

        DatanormLink DatanormLink { get; }

        double Price { get; }
    }

    /// <summary>
    /// Interface mit den Daten eines Rohr-Produktes. Die Daten werden (über die Nennweite) von der Produktdatenbank bereit gestellt.
    /// </summary>.
    public interface IKtsRohrData
    {
        /// <summary>
        /// Gets die Nennweite des Rohres.
        /// </summary>
        int Nennweite { get; }

        /// <summary>
        /// Gets den Innendurchmesser des Rohres.
        /// </summary>
        Durchmesser Innendurchmesser { get; }

        /// <summary>
        /// Gets die Rohrrauhigkeit des Rohres.
        /// </summary>
        Länge Rohrrauhigkeit { get; }

        /// <summary>
        /// Gets den minimalen Anschlussdurchmesser in Eingangsrichtung (in Millimeter).
        /// </summary>
        double MinimalerVerbindungsdurchmesserInMillimeterEingang { get; }
    }

    /// <summary>
    /// Interface mit den Daten eines Thermobox-Obriengruppe-Produktes. Die Daten werden von der Produktdatenbank bereit gestellt.
    /// </summary>
    public interface IKtsThermoBoxData
    {
        /// <summary>
        /// Number of devices in this thermobox group.
        /// </summary>
        int AnzahlGeräte { get; }
        KtsWärmetauscherAusführung WärmetauscherAusführung { get; }
        KtsGeraeteTyp GeraeteTyp { get; }
        DatanormLink DatanormLink { get; }

        Länge MinimaleAufstellflächenBreite { get; }

        Länge MinimaleAufstellflächenTiefe { get; }

        int Plattenanzahl { get; }

        int Nennweite { get; }

        /// <summary>
        /// Gets die Kennlinie welche im Primärkreislauf der Thermobox erstellt wird.
        /// </summary>
        DatenReihe<Volumenstrom, DruckVerlust> KennliniePrimär { get; }

        /// <summary>
        /// Gets die Kennlinie welche im Sekundärkreislauf der Thermobox erstellt wird.
        /// </summary>
        DatenReihe<Volumenstrom, DruckVerlust> KennlinieSekundär { get; }

        /// <summary>
        /// Gets the pumpenkennlinie.
        /// </summary>
        KtsPumpenKennlinie Pumpenkennlinie { get; }

        /// <summary>
        /// Datanorm link of the pump built into the thermobox.
        /// </summary>
        DatanormLink IntegriertePumpe { get; }
    }

    /// <summary>
    /// Device size classes as listed by the product data.
    /// </summary>
    public enum KtsGeraeteTyp
    {
        S,
        M,
        L
    }

    /// <summary>
    /// Heat-exchanger build variant: copper or all stainless steel.
    /// </summary>
    public enum KtsWärmetauscherAusführung
    {
        Cu,
        VollEdelstahl
    }

    public interface IKtsThermoTankData
    {
        /// <summary>
        /// Pressure rating of the tank. It may be absent, so callers must handle null.
        /// </summary>
        int? DruckStufe { get; }

        /// <summary>
        /// Gets the datanorm link des Produkts.
        /// </summary>
        DatanormLink DatanormLink { get; }

        /// <summary>
        /// The three velocity limits cover draw-off, circulation and reloading. They are separate
        /// because each flows through its own connections.
        /// </summary>
        StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitZapfung { get; }

        StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitZirkulation { get; }

        StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitNachladung { get; }

        /// <summary>
        /// Gets Innendurchmesser der Anschlüsse am Tank.
        /// </summary>
        Länge AnschlussDurchmesserInnen { get; }

        /// <summary>
        /// Gets Gesamtvolumen des Tanks.
        /// </summary>
        Volumen TankVolumen { get; }

        /// <summary>
        /// Gets Volumen des Tankbodens.
        /// </summary>
        Volumen TankbodenVolumen { get; }

        /// <summary>
        /// Gets Zylinderhöhe des Tanks.
        /// </summary>
        Länge ZylinderHöhe { get; }

        /// <summary>
        /// Gets Durchmesser des Tanks.
        /// </summary>
        Durchmesser Durchmesser { get; }

        /// <summary>
        /// Gets die 3 KVS-Werte in Liter/Minute. Der erste ist am Ausgang (oben) angegeben, dann am Eingang (auf halber Höhe) und zuletzt der KVS-Wert am Tankboden (unten).
        /// </summary>
        KvWert[] KvWerte { get; }

        /// <summary>
        /// Overall height H and tilt dimension of the tank, for checking against the installation
        /// space.
        /// </summary>
        Länge BauhöheH { get; }

        Länge KippMass { get; }

        Länge AbstandUntersterAnschlussZuUntererSchweissnaht { get; }
    }

    public interface IKtsWinkelData
    {
        /// <summary>
        /// Gets Zeta-Wert (Widerstandsbeiwert).
        /// </summary>
        ZetaWert ZetaWert { get; }
    }

    public interface IKtsDreiWegeMischerData
    {
        /// <summary>
        /// Gets Kvs-Wert am Eingang 2 des Mischers (Eingang mit kältestem Wasser wenn der Mischer im Zirkulationskreis eingesetzt wird)
        /// </summary>
        KvWert? KvsWert { get; }

        /// <summary>
        /// Gets the datanorm link des Produkts.
        /// </summary>
        DatanormLink DatanormLink { get; }
    }

    /// <summary>
    /// Source of all product data. It composes the assembly from heat-generator power, tank type,
    /// number of tanks in cascade and thermobox.
    /// </summary>
    public interface IProductFactory
    {
        /// <summary>
        /// The tank count is the number of equal tanks in the cascade, not a type index.
        /// </summary>
        KtsBaugruppe CreateBaugruppe(Leistung leistungWärmeerzeuger, IKtsThermoTankData thermoTankData, int anzahlThermoTanksInKaskade, IKtsThermoBoxData thermoBoxData);

        System.Collections.Generic.IEnumerable<IKtsThermoTankData> GetAlleThermoTanks();

        System.Collections.Generic.IEnumerable<IKtsThermoBoxData> GetAlleThermoboxen();

        IKtsDreiWegeMischerData GetDreiwegeMischer(int nennweite);

        /// <summary>
        /// Elbow data depends on the count, the pipe and the pipe sequence, so the same pipe can
        /// give different values in another sequence.
        /// </summary>
        IKtsWinkelData GetPrimärKreisWinkel(int anzahlWinkel, IKtsRohrData rohrData, string rohrFolgeId);

        IKtsRohrData GetRohr(int nennweite, string rohrFolgeId);

        /// <summary>
        /// Used when a pipe of the given nominal size is not enough, to step up within the same
        /// pipe sequence.
        /// </summary>
        IKtsRohrData GetRohrMitNächstGrössererNennweite(int nennweite, string rohrFolgeId);

        DatanormLink GetPump(IThermoBox thermoBox);
    }
}
