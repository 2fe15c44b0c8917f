// ReSharper disable once CheckNamespace

using System;
using System.ComponentModel;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Material.TechnicalData;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

// ReSharper disable CheckNamespace
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

// ReSharper enable CheckNamespace

[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.Heizung_Sanitär, componentKind.Thermostatventil_mit_Volumenstromregler)]
public class ThermostatventilMitVolumenstromRegler : VolumenstromReglerBase, IThermostatventil, IHatThermostatKopf, IBauteilMitZubehör, IEinAusgangsAutomatik
{
    /// <summary>
    /// Installs the specific Merkmale type, which the typed Merkmale property, SetRegelDifferenz
    /// and the fixed thermostat head properties read through a cast.
    /// </summary>
    public ThermostatventilMitVolumenstromRegler()
    {
        Merkmale = new ThermostatventilMitVolumenstromReglerMerkmale();
    }

    /// <summary>
    /// Hides the base Merkmale with a cast view of the same stored object; assigning another
    /// Merkmale type would make this getter throw InvalidCastException.
    /// </summary>
    [ReadOnly(true)]
    // ReSharper disable once MergeTypeDeclarations
    public new ThermostatventilMitVolumenstromReglerMerkmale Merkmale { get => (ThermostatventilMitVolumenstromReglerMerkmale)base.Merkmale; set => base.Merkmale = value; }

    public override string[] TypNamen => [Resources.BauteilTyp_Thermostatventil_mit_Volumenstromregler];

    #region Implementation of IThermostatventil

    public virtual KvWert? KvIstWert { get; set; }

    /// <summary>
    /// Authority in percent is the valve loss times 100 divided by the transfer-circuit loss, e.g.
    /// 3 kPa over 12 kPa gives 25 %.
    /// </summary>
    public Verhältnis BerechneAutorität(DruckVerlust übergabekreisDruckverlust, DruckVerlust druckVerlustÜberDiesemVentil)
    {
        return Verhältnis.FromProzent((druckVerlustÜberDiesemVentil * 100) / übergabekreisDruckverlust);
    }


    public Verhältnis BerechneAutorität(DruckVerlust gesamtDruckVerlust, Volumenstrom volumenstromRegulierVentil)
    {
        // Returning zero early keeps a zero total out of the division in the percentage overload.
        if (gesamtDruckVerlust == DruckVerlust.Zero)
            return Verhältnis.Zero;

        // Without an actual Kv the valve's own loss counts as zero, which gives 0 % authority.
        DruckVerlust regulierVentilDruckverlust = KvIstWert.HasValue
            ? HydraulicCalculator.BerechneDruckverlust(KvIstWert.Value, volumenstromRegulierVentil)
            : DruckVerlust.Zero;

        return BerechneAutorität(gesamtDruckVerlust, regulierVentilDruckverlust);
    }


    /// <summary>
    /// Inverts the authority formula: the target valve loss is the total times the authority value,
    /// and the Kv follows from that loss and the flow.
    /// </summary>
    public KvWert BerechneKvWertFürVentilAutorität(Verhältnis ventilAutorität, DruckVerlust gesamtDruckVerlustMitRegulierVentil, Volumenstrom volumenstromRegulierVentil)
    {
        return HydraulicCalculator.BerechneKvWert(gesamtDruckVerlustMitRegulierVentil * ventilAutorität.Value, volumenstromRegulierVentil);
    }

    #endregion

    /// <summary>
    /// A RegelDifferenz fixed in the Merkmale wins over the default, e.g. fixed null and default 2
    /// gives 2; the base version clears it instead.
    /// </summary>
    public override void SetRegelDifferenz(double defaultRegelDifferenz)
    {
        RegelDifferenz = Merkmale.RegelDifferenz ?? defaultRegelDifferenz;
    }

    /// <summary>
    /// Reflects only the Merkmale, not the value SetRegelDifferenz last stored.
    /// </summary>
    public bool HatFestgelegteRegelDifferenz => Merkmale.RegelDifferenz.HasValue;

    public new IThermostatVentilMitVolumenstromRegler Produkt => (IThermostatVentilMitVolumenstromRegler)base.Produkt;


    /// <summary>
    /// The current head is held on the component, while the fixed head choices below are kept in
    /// the Merkmale.
    /// </summary>
    private DatanormLink _thermostatKopf;
    public DatanormLink ThermostatKopf
    {
        get => _thermostatKopf;
        set => _thermostatKopf = value;
    }

    public DatanormLink FestgelegterDatanormLinkThermostatKopf
    {
        get => Merkmale.FestgelegterDatanormLinkThermostatKopf;
        set => Merkmale.FestgelegterDatanormLinkThermostatKopf = value;
    }

    public string FestgelegteProduktfolgeIdThermostatKopf
    {
        get => Merkmale.FestgelegteProduktfolgeIdThermostatKopf;
        set => Merkmale.FestgelegteProduktfolgeIdThermostatKopf = value;
    }

    /// <summary>
    /// Returns one accessory of quantity 1.0 when a head is set, or an empty array otherwise; a new
    /// array is built on every read.
    /// </summary>
    public ZubehörLink[] Zubehör => _thermostatKopf != null ? [new ZubehörLink(_thermostatKopf, 1.0)] : [];

    public void SetzeGeometrieDatenFürEinUndAusgang(Teilstrecke teilstrecke)
    {
        // The product is passed only if it provides input and output geometry; otherwise null is
        // passed.
        EinAusgangsAutomatikExtensions.SetzeGeometrieDatenFürEinUndAusgang(this, Produkt as IProduktMitEinUndAusgang, teilstrecke);
    }
}
