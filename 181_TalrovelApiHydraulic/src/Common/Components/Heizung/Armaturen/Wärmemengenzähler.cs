/*
 * Represents a heat meter as a serializable component with two get-only pressure losses in hPa,
 * each shown without decimals. One constructor builds the shared Component data from separate
 * values, and the other takes it from a ComponentData object. Both store the two losses as given,
 * and nothing compares the actual loss with the maximum.
 */
using System;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen;

/// <summary>
///     Ein Objekt vom Typ Wärmemengenzähler steht für einen Wärmemengenzähler in der Heizungstechnik.
///     Ein Wärmemengenzähler erfasst die von einem Kunden abgenommene Wärmemenge.
/// </summary>
[Serializable]
public sealed class Wärmemengenzähler : Component
{
    #region Konstruktoren

    /// <summary>
    /// The base call reorders the arguments, placing the designed article first and the part id
    /// after the short texts.
    /// </summary>
    public Wärmemengenzähler(
        double druckverlust,
        double maximalerdruckverlust,
        ArticleNumber artikelnummer,
        string ausgelegterartikel,
        CadHandle bauteilhandle,
        string bauteilid,
        string bauteilklasse,
        string bauteilsymbol,
        ManufacturerId hersteller,
        string kurztext1,
        string kurztext2,
        int nennweite,
        string produktlink,
        string ortsKennzeichnungsSystem)
        : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1,
            kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
    {
        Druckverlust = druckverlust;
        MaximalerDruckverlust = maximalerdruckverlust;
    }

    /// <summary>
    /// The maximum comes before the actual loss here, the reverse of the other constructor. Both
    /// are doubles, so swapped arguments still compile.
    /// </summary>
    public Wärmemengenzähler(
        ComponentData.ComponentData componentdata,
        double maximalerdruckverlust,
        double druckverlust)
        : base(componentdata)
    {
        MaximalerDruckverlust = maximalerdruckverlust;
        Druckverlust = druckverlust;
    }

    #endregion

    #region Öffentliche Eigenschaften

    /// <summary>
    ///     Druckverlust in hPa.
    /// </summary>
    [ValueDescription("Druckverlust", Unit = "hPa", ValueFormat = "F0")]
    public double Druckverlust { get; }

    /// <summary>
    ///     Der maximale Druckverlust in hPa.
    /// </summary>
    [ValueDescription("Maximaler Druckverlust", Unit = "hPa", ValueFormat = "F0")]
    public double MaximalerDruckverlust { get; }

    #endregion // Öffentliche Eigenschaften
}
