using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.CharacteristicCurves.Factories;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.CharacteristicCurves.Model.CurveTypes;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Core.Produktdaten.Ui.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien
{
  /// <summary>
  /// A factory that creates Kennlinien Parameter
  /// Forwards the info to the actual factory inheriting classes.
  /// </summary>
  public class KennlinienParameterFactory : IKennlinienParameterFactory
  {
    /// <summary>
    /// IMaterial Repository to get Articles or Images.
    /// </summary>
    protected readonly IMaterialRepository MaterialRepository;
    
    /// <summary>
    /// IManufacturerRepository to get Manufacturer Data.
    /// </summary>
    protected readonly IManufacturerRepository ManufacturerRepository;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="materialRepository"></param>
    /// <param name="manufacturerRepository"></param>
    public KennlinienParameterFactory(IMaterialRepository materialRepository,
      IManufacturerRepository manufacturerRepository)
    {
      MaterialRepository = materialRepository;
      ManufacturerRepository = manufacturerRepository;
    }


    /// <summary>
    /// Try to create a KennlinienParameter.
    /// </summary>
    /// <param name="produkt">The Produkt for which to create the kl parameter</param>
    /// <param name="einbauteil">The Bauteil</param>
    /// <param name="teilstrecke">The Teilstrecke</param>
    /// <param name="betriebsFall">The BetriebsFall (default Auslegung)</param>
    /// <param name="forReport">indicates if kennlinien model is for creating a report</param>
    /// <param name="dependencies">The ViewModelDependencies</param>
    /// <param name="fließweg">The Fließweg</param>
    /// <returns></returns>
    public virtual KennlinienParameter TryCreateParameter(
      IProdukt produkt,
      Einbauteil einbauteil,
      IFließweg fließweg,
      Teilstrecke teilstrecke,
      BetriebsFall betriebsFall,
      bool forReport,
      IKennlinienDependencies dependencies)
    {
      // A product can only be shown through the representative of its main component; any other
      // installed part on a section is rejected with the not-available text as the exception
      // message.
      if (teilstrecke != null && einbauteil != null && !einbauteil.IstRepräsentantVonHauptBauteil())
      {
        throw new ArgumentException(KennlinieNichtVerfügbarViewModel.NichtVerfügbarWeilNichtRepräsentant);
      }

      // Pumps are checked first, so a product that is both a pump and pressure-loss capable always
      // gets the pump chart.
      if (produkt is IPumpBase pumpBase)
      {
        // Velocity markers are null here; only derived factories calling the protected method can
        // supply them.
        return TryCreatePumpParameter(produkt, einbauteil, teilstrecke, pumpBase, null);
      }
      if (produkt is IBerechneDruckverlustAble pl)
      {
        return TryCreateBerechneDruckverlustAbleParameter(produkt, einbauteil, teilstrecke, betriebsFall, pl, forReport);
      }

      // Products that are neither pumps nor pressure-loss capable yield no chart data.
      return null;
    }

    /// <summary>
    /// Try to create a KennlinienParameter for produkte which have IBerechneDruckverlustAble item.
    /// </summary>
    /// <param name="produkt">The Produkt</param>
    /// <param name="einbauteil">The Einbauteil</param>
    /// <param name="teilstrecke">The Teilstrecke</param>
    /// <param name="betriebsFall">The BetriebsFall whose flow gives the operating point</param>
    /// <param name="berechneDruckverlustAble">The berechnendruckverlustable</param>
    /// <returns>The KennlinienParameter</returns>
    private KennlinienParameter TryCreateBerechneDruckverlustAbleParameter(IProdukt produkt, Einbauteil einbauteil, Teilstrecke teilstrecke, BetriebsFall betriebsFall, IBerechneDruckverlustAble berechneDruckverlustAble, bool forReport)
    {
      IArticle article = null;
      // Article, image and logo are looked up independently; each may be null and the chart is
      // still built, with empty short texts.
      article = MaterialRepository.TryGetArticle(produkt.DatanormLink.ToArticleLink());
      BitmapImage image = MaterialRepository.TryGetImage(produkt.DatanormLink.ToArticleLink());
      ManufacturerData manufacturerData = ManufacturerRepository.TryGetManufacturer(produkt.DatanormLink.HerstellerId);
      var manufacturerLogo = manufacturerData?.TryGetLogo(ManufacturerRepository);

      VentilBetriebsPunkt vbp = null;
      BetriebsPunkt? bpAuslegung = null;

      var parameters = new List<CurveParameters>();

      if (teilstrecke != null)
      {
        Volumenstrom? volumenstromAuslegung = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall)
          .TryGetHydraulikDaten()?.Volumenstrom;
        // A cast that fails just falls through to the generic curve below.
        StatischesRegulierVentil rv = einbauteil.HauptBauteil as StatischesRegulierVentil;
        if (rv != null)
        {
          // GetVentilBetriebsPunkt reads .Value on the design flow, so it is only called when the
          // section has hydraulic data; otherwise vbp stays null.
          vbp = volumenstromAuslegung == null ? null : GetVentilBetriebsPunkt(produkt, rv, volumenstromAuslegung);

          // The design point pairs the section flow with the product's own calculated pressure
          // loss, not a stored value.
          bpAuslegung = volumenstromAuslegung == null
            ? (BetriebsPunkt?)null
            : new BetriebsPunkt(volumenstromAuslegung.Value,
              berechneDruckverlustAble.BerechneDruckverlust(volumenstromAuslegung.Value));

          // The pressure-loss curve marks the valve's operating point itself, so no separate
          // marker series is added for the chart view.
          parameters.Add( new CurveParameters(produkt, EinstellbaresVentilCurveType.DruckverlustCurve,
            lowFlowRate: GetLowFlowRate(betriebsFall),
            actualOperationPoint: bpAuslegung,
            ventilOperationPoint: vbp, statischerDruckRohrnetzKennlinie: Druck.Zero));
        }
        else
        {
          bpAuslegung = volumenstromAuslegung == null
            ? (BetriebsPunkt?)null
            : new BetriebsPunkt(volumenstromAuslegung.Value,
              berechneDruckverlustAble.BerechneDruckverlust(volumenstromAuslegung.Value));

          // No valve setting point exists here, so vbp is still null.
          parameters.Add(new CurveParameters(produkt, lowFlowRate: GetLowFlowRate(betriebsFall),
            actualOperationPoint: bpAuslegung,
            ventilOperationPoint: vbp, statischerDruckRohrnetzKennlinie: Druck.Zero));
        }
      }


      return new KennlinienParameter(parameters, article?.ShortText1 ?? "", article?.ShortText2 ?? "", image, manufacturerLogo);
    }


    /// <summary>
    /// Get the VentilBetriebsPunkt (used to create correct curve).
    /// </summary>
    /// <param name="produkt">The Produkt</param>
    /// <param name="regulierVentil">The RegulierVentil</param>
    /// <param name="auslegungsVolumenstrom">The Volumenstrom</param>
    /// <returns>The VentilBetriebsPunkt</returns>
    protected virtual VentilBetriebsPunkt GetVentilBetriebsPunkt(IProdukt produkt, StatischesRegulierVentil regulierVentil, Volumenstrom? auslegungsVolumenstrom)
    {
      // Precondition: auslegungsVolumenstrom has a value, otherwise this throws.
      return new VentilBetriebsPunkt(auslegungsVolumenstrom.Value, new VentilEinstellung(regulierVentil.Merkmale.Einstellwert));
    }

    /// <summary>
    /// Determine the LowFlowRate row of the BetriebsFall.
    /// </summary>
    /// <param name="betriebsFall">The Betriebsfall</param>
    /// <returns>The flow rate row (index of curveparameters)</returns>
    protected static bool GetLowFlowRate(BetriebsFall betriebsFall)
    {
      // Only minimum-flow cases draw the low-flow curve; this version's BetriebsFall has none of
      // them, so every case, including the design case, draws the normal curve.
      return false;
    }

    /// <summary>
    /// Try to create a KennlinienParameter for a Pump product.
    /// </summary>
    /// <param name="produkt">The Produkt</param>
    /// <param name="einbauteil">The Einbauteil</param>
    /// <param name="teilstrecke">The Teilstrecke</param>
    /// <param name="pumpBase">The Pump Base</param>
    /// <param name="strömungsGeschwindigkeitMarkers">The markers with velocity</param>
    /// <param name="statischerDruck">The static pressure</param>
    /// <returns></returns>
    protected KennlinienParameter TryCreatePumpParameter(IProdukt produkt, Einbauteil einbauteil,
      Teilstrecke teilstrecke, IPumpBase pumpBase,
      IEnumerable<StrömungsGeschwindigkeitMarker> strömungsGeschwindigkeitMarkers,
      Druck? statischerDruck = null)
    {
      // Without an installed part a bare set-up pump is wrapped around the physical pump, so no
      // target or current point exists for previews; with one, the part must be a Pumpe or the
      // cast throws.
      var einstellPumpe = einbauteil == null ? new EingestelltesPumpenProdukt() { PhysicalPump = pumpBase} 
        : ((Pumpe) einbauteil).Merkmale.EingestelltesPumpenProdukt;

      // Operating points are stored in l/h and cm of head; e.g. 1200 l/h at 350 cm becomes that
      // flow at a 3.5 m head.
      var opSoll = einstellPumpe?.TargetOperationPoint == null ? (BetriebsPunkt?)null 
          : new BetriebsPunkt(
            Volumenstrom.FromLtrProH(einstellPumpe.TargetOperationPoint.VolumenstromInLiterProH),
            DruckVerlust.FromHeight(Länge.FromCm(einstellPumpe.TargetOperationPoint.FörderHöheInCm)));

      var opIst = einstellPumpe?.CurrentOperationPoint == null ? (BetriebsPunkt?)null 
          : new BetriebsPunkt(
            Volumenstrom.FromLtrProH(einstellPumpe.CurrentOperationPoint.VolumenstromInLiterProH), 
            DruckVerlust.FromHeight(Länge.FromCm(einstellPumpe.CurrentOperationPoint.FörderHöheInCm)));


      var article = MaterialRepository.TryGetArticle(produkt.DatanormLink.ToArticleLink());
      var image = MaterialRepository.TryGetImage(produkt.DatanormLink.ToArticleLink());
      var manufacturerData = ManufacturerRepository.TryGetManufacturer(produkt.DatanormLink.HerstellerId);
      var manufacturerLogo = manufacturerData?.TryGetLogo(ManufacturerRepository);

      var betriebsFall = BetriebsFall.Auslegung;
      if (teilstrecke != null)
      {
        betriebsFall = teilstrecke.AuslegungsFall.BetriebsFall;
      }

      // The target point is passed twice, as design point and in a later slot; static pressure
      // defaults to zero.
      return new KennlinienParameter(
        new[] { new CurveParameters(produkt, null, null, GetLowFlowRate(betriebsFall), opSoll, opIst, null, null, opSoll,
          statischerDruck ?? Druck.Zero, strömungsGeschwindigkeitMarkers) },
        article?.ShortText1 ?? "", article?.ShortText2 ?? "", image, manufacturerLogo);
    }

    /// <summary>
    /// Creates a KennlinienParameter.
    /// </summary>
    /// <param name="dependencies">The ViewModelDependencies</param>
    /// <param name="inputBauteil">The Bauteil </param>
    /// <param name="inputBetriebsFall">the Betriebsfall</param>
    /// <param name="teilstrecke">The Teilstrecke</param>
    /// <param name="fließweg">The Fließweg</param>
    /// <param name="forReport">indicates if kennlinien model is for creating a report</param>
    /// <returns>The Parameter</returns>
    public static KennlinienParameter CreateKennlinienParameter(
      IKennlinienDependencies dependencies,
      IRohrnetzBauteil inputBauteil,
      BetriebsFall? inputBetriebsFall,
      Teilstrecke teilstrecke,
      IFließweg fließweg,
      bool forReport)
    {
      // A section outside the given flow path gives no chart at all.
      if (teilstrecke != null && fließweg != null && !fließweg.Teilstrecken.Contains(teilstrecke))
      {
        return null;
      }

      var bauteil = KennlinienViewModelFactory.ConvertToEinbauteil(inputBauteil, teilstrecke);

      // Set the hauptbauteil of the einbauteil, in cases where
      // the bauteil is on the teilstrecke.
      if ((bauteil?.HauptBauteil is IBauteilMitUnterbauteilen hb) && teilstrecke != null
                                                                 && hb.Repräsentanten.Intersect(teilstrecke.Einbauteile).Any())
      {
        // When the main component's representatives lie on this section, the representative
        // replaces the part so the check in TryCreateParameter passes.
        bauteil = hb.Repräsentant;
      }

      KennlinienParameter parameter = null;

      if (bauteil != null && dependencies != null)
      {
        if (bauteil.Produkt == null)
        {
          return null;
        }

        // Products without a registered curve are filtered before any factory is built.
        if (!CharacteristicCurveFactory.HasCharacteristicCurve(bauteil.Produkt))
        {
          return null;
        }

        var factory = KennlinienParameterFactoryFactory.TryCreateFactory(dependencies);

        if (factory != null)
        {
          // An explicit case wins; otherwise the section's design case, else the general design
          // case.
          var betriebsFall = inputBetriebsFall ??
                             (teilstrecke != null ? teilstrecke.AuslegungsFall.BetriebsFall : BetriebsFall.Auslegung);

          try
          {
            // Any exception from the factory, including the non-representative rejection, ends as
            // a null result.
            parameter = factory.TryCreateParameter(bauteil.Produkt, bauteil, fließweg, teilstrecke,
              betriebsFall, forReport, dependencies);
          }
          catch (Exception)
          {
            // ignored
          }
        }
      }

      return parameter;
    }

    /// <summary>
    /// Create a KennlinienParameter.
    /// </summary>
    /// <param name="dependencies">The dependencies</param>
    /// <param name="produkt">The Produkt</param>
    /// <param name="forReport">indicates if kennlinien model is for creating a report</param>
    /// <param name="betriebsFall">The betriebsfall</param>
    /// <returns></returns>
    public static KennlinienParameter Create(IKennlinienDependencies dependencies, IProdukt produkt, bool forReport,
      BetriebsFall betriebsFall = BetriebsFall.Auslegung)
    {
      // Used for previews, so no einbauteil, fließweg or teilstrecke are needed.
      var factory = KennlinienParameterFactoryFactory.TryCreateFactory(dependencies);
      // Unlike CreateKennlinienParameter, this has no null check on the factory or try block, so a
      // missing registration or a failure throws to the caller.
      var parameter = factory.TryCreateParameter(produkt, null, null, null, betriebsFall, forReport, null); 
      return parameter;
    }
  }
}
