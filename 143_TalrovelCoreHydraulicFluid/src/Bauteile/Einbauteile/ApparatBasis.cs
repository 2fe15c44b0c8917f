/*
 * Provides the shared base for two-connection apparatus components, calculating their pressure
 * loss and keeping connection data in step with the apparatus. A fixed Kv value takes precedence,
 * then a fixed switching pressure difference, and otherwise the assigned product's own calculation
 * is used. DruckverlustBerechnung throws InvalidBauteilException when there is no product and
 * neither fixed value is set. The public BerechneDruckverlust overloads wrap other
 * TalrovelException errors into InvalidBauteilException for this component. Setting the medium or
 * the product copies that data onto both connections.
 */
using System.ComponentModel;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Properties;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Material.TechnicalData;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;

/// <summary>
/// Basisklasse für alle betrieblichen Einbauteile
/// </summary>
[Serializable]
public abstract class ApparatBasis : BauteilMitZweiAnschlüssen<ApparatMerkmale>, IBauteilMitZuDimensionierendemProdukt, IBauteilMitDatanormLink, IApparateDruckverlust
{
    #region Eigenschaften

    /// <summary>
    /// Der Druckverlust über dieses Bauteil
    /// </summary>
    public virtual INennweitenUnabhängigerDruckverlust? DruckverlustBerechnung => Produkt == null && !Merkmale.FestgelegterKvWert.HasValue && !Merkmale.FestgelegteSchaltdruckdifferenz.HasValue ? throw new InvalidBauteilException(this, Messages.Services.DitaTextFactory.DruckverlustFuerBauteilKannNichtBerechnetWerden(HauptBauteil.DisplayName)) : (INennweitenUnabhängigerDruckverlust?)Produkt;

    /// <inheritdoc cref="IBauteilMitZweiAnschlüssen.Anschlüsse" />
    public new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>? Anschlüsse
    {
        // The as cast yields null when the base collection is not a ZweiVerbundeneAnschlüsse, for
        // example when a different AnschlussCollection was passed to the constructor.
        get => base.Anschlüsse as ZweiVerbundeneAnschlüsse<HydraulikAnschluss>;
        set => base.Anschlüsse = value;
    }

    /// <inheritdoc />
    public Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }

    /// <inheritdoc />
    public override string[] TypNamen => [Resources.BauteilTyp_Apparat];

    /// <inheritdoc />
    public override string BauteilKürzel => "AP";

    /// <summary>
    /// Das global verwendete Medium
    /// </summary>
    [ReadOnly(true)]
    public Medium? Medium
    {
        // Returns the backing field rather than reading the connections, so a null medium stays
        // null here even though the connections hold Unspecified.
        get => _medium;

        set
        {
            // Requires a connection collection of the two-connection type; when the getter yields
            // null, the null-forgiving access throws.
            var anschluss1 = Anschlüsse![0];
            // Both connections and the backing field always receive the same medium, keeping the
            // apparatus and its ends consistent; the connections hold Unspecified for no medium.
            anschluss1.Medium = Anschlüsse[1].Medium = (_medium = value) ?? Common.Domaintypes.Hydraulik.Medium.Unspecified;
        }
    }

    /// <summary>
    /// Null means no medium is assigned.
    /// </summary>
    private Medium? _medium;
    #endregion

    /// <summary>
    /// Standardkonstruktor
    /// </summary>
    protected ApparatBasis() => Anschlüsse = new();

    /// <summary>
    /// Konstruktor
    /// </summary>
    protected ApparatBasis(Func<ApparatMerkmale> apparateMerkmaleFunc, AnschlussCollection anschlüsse) : this(anschlüsse) => SetMerkmaleFunc(apparateMerkmaleFunc);

    /// <summary>
    /// Konstruktor
    /// </summary>
    protected ApparatBasis(AnschlussCollection anschlüsse) => base.Anschlüsse = anschlüsse;

    #region IApparat
    /// <inheritdoc />
    /// <remarks><paramref name="betriebsFall"/> wird bei diesem Methode nicht benötigt.</remarks>
    public virtual DruckVerlust BerechneDruckverlust(BetriebsFall betriebsFall, Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null) => BerechneDruckverlust(auslegungsVolumenstrom);

    /// <inheritdoc />
    public virtual DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
    {
        try
        {
            // The BetriebsFall overload also ends here, so every pressure loss request goes
            // through this error handling.
            return BerechneDruckverlustUnsafe(auslegungsVolumenstrom);
        }
        catch (InvalidBauteilException)
        {
            // An error that is already component-specific, including the one thrown by
            // DruckverlustBerechnung, is rethrown unchanged so it keeps its own message.
            throw;
        }
        catch (TalrovelException e)
        {
            // Only TalrovelException errors are wrapped and tied to this component; any other
            // exception type passes through unchanged.
            throw new InvalidBauteilException(this, DitaText.Create_Deprecated(e.Message, "MSG_AparatBasisBerechneDruckverlust"));
        }
    }

    /// <summary>
    /// Berechnet den Druckverlust unsicher.
    /// </summary>
    /// <param name="auslegungsVolumenstrom">Der geforderte <see cref="Volumenstrom"/>.</param>
    /// <returns>Druckverlust</returns>
    protected DruckVerlust BerechneDruckverlustUnsafe(Volumenstrom auslegungsVolumenstrom) => BerechneDruckverlustVonApparatUndProdukt(auslegungsVolumenstrom, DruckverlustBerechnung!);

    /// <summary>
    /// Kv takes precedence: with a fixed Kv value, the product is ignored and the loss follows from
    /// Kv and flow. With Kv null and a switching difference set, that difference is returned for
    /// any flow. Only when both are null is the product asked, and a null product gives zero.
    /// </summary>
    internal DruckVerlust BerechneDruckverlustVonApparatUndProdukt(Volumenstrom auslegungsVolumenstrom, INennweitenUnabhängigerDruckverlust produkt) =>
        Merkmale.FestgelegterKvWert == null
            ? Merkmale.FestgelegteSchaltdruckdifferenz is { } festgelegeSchaltdruckdifferenz
                ? festgelegeSchaltdruckdifferenz
                : produkt == null
                    ? DruckVerlust.Zero
                    : produkt.BerechneDruckverlust(auslegungsVolumenstrom)
            : Common.Physics.Hydraulics.HydraulicCalculator.BerechneDruckverlust(Merkmale.FestgelegterKvWert.Value, auslegungsVolumenstrom);

    /// <summary>
    /// Produkt des Bauteils
    /// </summary>
    public virtual IApparat? Produkt => (IApparat?)base.Produkt;

    /// <inheritdoc/>
    public override void SetProdukt(IProdukt? produkt)
    {
        // The base call must run first so that Produkt already returns the new product when the
        // geometry is copied.
        base.SetProdukt(produkt);
        // A null product clears the geometry of both connections.
        Anschluss1.GeometrieDaten = Produkt?.Anschluss1;
        Anschluss2.GeometrieDaten = Produkt?.Anschluss2;
    }
    #endregion

}
