namespace Talrovel.Core.EntityModel.Pipework.GewerkModel
{
    /// <summary>
    /// Die ID eines Fachgewerks. 
    /// Gilt fuer das Rohrnetzkonzept zur Zuordnung von ZeichnungsObjekte zu einem Fachgewerk.
    /// </summary>
    public enum GewerkId
    {
        /// <summary>
        /// Alle
        /// </summary>
        ALL,
        /// <summary>
        /// Trinkwasser
        /// </summary>
        TW,
        /// <summary>
        /// Abwasser
        /// </summary>
        AW,
        /// <summary>
        /// Heizung
        /// </summary>
        HZ,
        /// <summary>
        /// Heizungs-Haustechnik
        /// </summary>
        HH
    }
}
