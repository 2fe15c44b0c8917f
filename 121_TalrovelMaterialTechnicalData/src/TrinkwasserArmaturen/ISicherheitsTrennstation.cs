using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    /// <summary>
    ///     Sicherheitstrennstation
    /// </summary>
    public interface ISicherheitsTrennstation : IEntnahmeArmatur
    {
        /// <summary>
        ///     max. Förderstrom bei einem Zulauf
        /// </summary>
        Volumenstrom MaximalerFörderstromEinZulauf { get; }

        /// <summary>
        ///     max. Förderstrom bei zwei Zuläufen
        /// </summary>
        Volumenstrom MaximalerFörderstromZweiZuläufe { get; }

        /// <summary>
        /// Gibt die Anschlussdaten des Ausgangs der Sicherheitstrennstation an
        /// </summary>
        IGeometrieAnschlussDaten AwAusgang { get;}

        /// <summary>
        ///     Anschlussdaten von Eingang und Ausgang (the FK5 stations of 139 take their connection geometry from
        ///     them; the product adapters give them through ArmaturAdapterBase)
        /// </summary>
        IGeometrieAnschlussDaten Anschluss1 { get; }

        IGeometrieAnschlussDaten Anschluss2 { get; }
    }
}
