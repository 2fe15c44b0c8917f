/*
 * Builds OxyPlot characteristic-curve plots for products and translates curve-type choices between
 * enum values and localized display strings. Two static tables are filled once in the static
 * constructor. CurveFactories maps product interfaces to delegates that build the plot; TryCreate
 * and HasCharacteristicCurve search it with an instance-of test. MainCurveTypeMapping maps
 * concrete adapter classes to their main curve types and is looked up by exact runtime type; the
 * string helpers read it. Each creation delegate first selects by product type and then switches
 * on CurveParameters.MainCurveType, so a main curve type the product does not support ends in an
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Utilities.Attributes;
using OxyPlot;

using Talrovel.Material.TechnicalData;

namespace Talrovel.Material.CharacteristicCurves.Factories
{
  using Talrovel.Material.CharacteristicCurves.Extensions;
  using Talrovel.Material.CharacteristicCurves.FakeClasses;
  using Talrovel.Material.CharacteristicCurves.Model;
  using Talrovel.Material.CharacteristicCurves.Model.CurveTypes;
  using Talrovel.Material.CharacteristicCurves.Properties;
  using Talrovel.Material.TechnicalData.HeizungsArmaturen;
  using Talrovel.Material.TechnicalData.Pumpen;
  using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
  using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
  using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt02;
  using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17;
  using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt20;

  /// <summary>
  /// Gemeinsame Methoden für Diagramm Factories.
  /// </summary>
  public class CharacteristicCurveFactory
  {
    /// <summary>
    /// An dictionary that maps the curve types to the corresponding Vdi3805 products and suite curve types.
    /// </summary>
    private static readonly Dictionary<Type, Dictionary<Enum, Enum[]>> MainCurveTypeMapping;

    /// <summary>
    /// The dictionary mapping the Vdi3805 product types to the corresponding creation methods.
    /// </summary>
    private static readonly Dictionary<Type, Func<CurveParameters, CharacteristicCurveOptions, CultureInfo, MeasurementSystem?, PlotModel>> CurveFactories;

    #region Constructor and Deconstructor
    /// <summary>
    /// Initializes static members of the <see cref="CharacteristicCurveFactory"/> class.
    /// </summary>
    static CharacteristicCurveFactory()
    {
      // https://stackoverflow.com/a/9571379
      MainCurveTypeMapping = new Dictionary<Type, Dictionary<Enum, Enum[]>>
      {
        {
          typeof(ThermostatVentilMitVolumenstromReglerAdapter), new Dictionary<Enum, Enum[]>
          {
            { EinstellbaresVentilCurveType.VolumeFlowCurve, new Enum[] { Regeldifferenz.RegelDifferenz1K, Regeldifferenz.RegelDifferenz2K } },
          }
        },
        {
          typeof(AufKvWertEinstellbaresVentilAdapter), new Dictionary<Enum, Enum[]>
          {
            { EinstellbaresVentilCurveType.DruckverlustCurve, new Enum[] { Regeldifferenz.RegelDifferenz1K, Regeldifferenz.RegelDifferenz2K } },
            { EinstellbaresVentilCurveType.KvWertCurve, new Enum[] { Regeldifferenz.RegelDifferenz1K, Regeldifferenz.RegelDifferenz2K } },
          }
        },
        {
          typeof(RücklaufVerschraubungAdapter), new Dictionary<Enum, Enum[]>
          {
            { EinstellbaresVentilCurveType.DruckverlustCurve, Array.Empty<Enum>() },
            { EinstellbaresVentilCurveType.KvWertCurve, Array.Empty<Enum>() },
          }
        },
        {
          typeof(DrosselArmaturManuellAdapter), new Dictionary<Enum, Enum[]>
          {
            { EinstellbaresVentilCurveType.DruckverlustCurve, Array.Empty<Enum>() },
            { EinstellbaresVentilCurveType.KvWertCurve, Array.Empty<Enum>() },
          }
        },
        {
          typeof(DrosselArmaturMitAntriebAdapter), new Dictionary<Enum, Enum[]>
          {
            { EinstellbaresVentilCurveType.DruckverlustCurve, Array.Empty<Enum>() },
          }
        },
        {
          typeof(RingleitungsArmaturAdapter), new Dictionary<Enum, Enum[]>
          {
            { SplitterArmaturAdapterCurveType.PressureCurve, Array.Empty<Enum>() },
            { SplitterArmaturAdapterCurveType.MeshCurve, Array.Empty<Enum>() }
          }
        },
        {
          typeof(FrischwasserStationAdapter), new Dictionary<Enum, Enum[]>
          {
            { FrischwasserStationCurveType.PrimärCurve, Array.Empty<Enum>() },
            { FrischwasserStationCurveType.SekundärCurve, Array.Empty<Enum>() },
          }
        },
      };

      // Entries are matched with IsInstanceOfType in enumeration order, so a product implementing
      // several listed interfaces gets the first match; IArmatur comes last and ILiftingStation
      // before IPumpBase, which differ only in the true/false they pass. Some entries cast Produkt
      // to another interface than their key (IDrosselArmaturMitAntrieb to IDrosselArmaturManuell,
      // ISicherheitsTrennstation to IEntnahmeArmatur), so the product must implement it too or the
      // cast throws. IDruckminderer gets fixed velocities of 2.5 and 2 m/s. Single-curve entries
      // ignore MainCurveType.
      CurveFactories = new Dictionary<Type, Func<CurveParameters, CharacteristicCurveOptions, CultureInfo, MeasurementSystem?, PlotModel>>
      {
        {
          typeof(IFrischwasserStation), (curveParameters, options, cultureInfo, measurementSystem) =>
          {
            // MainCurveType is typed loosely, so the type pattern below both checks the enum type
            // and unwraps it; any other enum type, or null, skips to the throw.
            switch (curveParameters.MainCurveType)
            {
              case FrischwasserStationCurveType frischwasserStationCurveType:
                switch (frischwasserStationCurveType)
                {
                  // The primary curve defaults LowFlowRate to true when the caller left it null,
                  // and plots the product's DruckverlustPrimär data.
                  case FrischwasserStationCurveType.PrimärCurve:
                    return FrischwasserStationCharacteristicCurveFactory.Create(
                      (IFrischwasserStation)curveParameters.Produkt,
                      options,
                      curveParameters.LowFlowRate ?? true,
                      ((IFrischwasserStation)curveParameters.Produkt).DruckverlustPrimär,
                      curveParameters.ActualOperationPoint,
                      cultureInfo,
                      measurementSystem);
                  // Same factory method as the primary curve, but the default for a null
                  // LowFlowRate is false here and the secondary pressure-loss data is passed
                  // instead.
                  case FrischwasserStationCurveType.SekundärCurve:
                    return FrischwasserStationCharacteristicCurveFactory.Create(
                      (IFrischwasserStation)curveParameters.Produkt,
                      options,
                      curveParameters.LowFlowRate ?? false,
                      ((IFrischwasserStation)curveParameters.Produkt).DruckverlustSekundär,
                      curveParameters.ActualOperationPoint,
                      cultureInfo,
                      measurementSystem);
                }

                // An enum value of the right type that is neither PrimärCurve nor SekundärCurve
                // ends up here and falls through to the exception.
                break;
            }

            // Reached for a null MainCurveType as well; string.Format renders null as an empty
            // string, so the message then reads "Parameter '' not allowed".
            throw new ArgumentException(string.Format("Parameter '{0}' not allowed", curveParameters.MainCurveType));
          }
        },
        {
          typeof(IDifferenzDruckRegler), (curveParameters, options, cultureInfo, measurementSystem) => DifferenzDruckReglerCharacteristicCurve.Create(
            (IDifferenzDruckRegler)curveParameters.Produkt,
            curveParameters.VentilOperationPoint?.VentilEinstellung,
            options,
            cultureInfo,
            measurementSystem,
            false)
        },
        {
          typeof(IDrosselArmaturManuell), (curveParameters, options, cultureInfo, measurementSystem) =>
          {
            // Mirrors the MainCurveTypeMapping entry for DrosselArmaturManuellAdapter, which lists
            // both DruckverlustCurve and KvWertCurve.
            switch (curveParameters.MainCurveType)
            {
              case EinstellbaresVentilCurveType einstellbaresVentilCurveType:
                switch (einstellbaresVentilCurveType)
                {
                  // A null LowFlowRate defaults to true; ShowOnlyEinstellwert is passed through to
                  // limit what the pressure-loss plot shows.
                  case EinstellbaresVentilCurveType.DruckverlustCurve:
                    return DrosselArmaturManuellCharacteristicCurveFactory.Create(
                      (IDrosselArmaturManuell)curveParameters.Produkt,
                      curveParameters.LowFlowRate ?? true,
                      curveParameters.VentilOperationPoint,
                      curveParameters.SollVentilBetriebsPunkt,
                      options,
                      cultureInfo,
                      measurementSystem,
                      curveParameters.ShowOnlyEinstellwert);
                  // The Kv curve uses KvSoll and the target operating point instead of the
                  // low-flow flag.
                  case EinstellbaresVentilCurveType.KvWertCurve:
                    return DrosselArmaturManuellCharacteristicCurveFactory.CreateKvValueCurve(
                      (IDrosselArmaturManuell)curveParameters.Produkt,
                      options,
                      curveParameters.VentilOperationPoint,
                      curveParameters.SollVentilBetriebsPunkt,
                      curveParameters.KvSoll,
                      cultureInfo,
                      measurementSystem);
                }

                // Leaving the inner switch without a return means the value was not one of the two
                // handled curve types.
                break;
            }

            throw new ArgumentException(string.Format("Parameter '{0}' not allowed", curveParameters.MainCurveType));
          }
        },
        {
          typeof(IDrosselArmaturMitAntrieb), (curveParameters, options, cultureInfo, measurementSystem) =>
          {
            // A constant pattern is used here instead of a type pattern, so only DruckverlustCurve
            // is accepted; KvWertCurve throws, matching the single entry listed for
            // DrosselArmaturMitAntriebAdapter in MainCurveTypeMapping.
            switch (curveParameters.MainCurveType)
            {
              case EinstellbaresVentilCurveType.DruckverlustCurve:
                // Reuses the manual throttle factory, which needs the product cast to
                // IDrosselArmaturManuell.
                return DrosselArmaturManuellCharacteristicCurveFactory.Create(
                  (IDrosselArmaturManuell)curveParameters.Produkt,
                  curveParameters.LowFlowRate ?? true,
                  curveParameters.VentilOperationPoint,
                  curveParameters.SollVentilBetriebsPunkt,
                  options,
                  cultureInfo,
                  measurementSystem,
                  curveParameters.ShowOnlyEinstellwert);
            }

            // Every value other than DruckverlustCurve, including KvWertCurve and null, lands
            // here.
            throw new ArgumentException(string.Format("Parameter '{0}' not allowed", curveParameters.MainCurveType));
          }
        },
        {
          typeof(IDruckminderer), (curveParameters, options, cultureInfo, measurementSystem) => DruckmindererCharacteristicCurve.Create(
            (IDruckminderer)curveParameters.Produkt,
            options,
            curveParameters.ActualOperationPoint,
            cultureInfo,
            measurementSystem,
            Common.Domaintypes.Hydraulik.StrömungsGeschwindigkeit.FromMeterProSec(2.5),
            Common.Domaintypes.Hydraulik.StrömungsGeschwindigkeit.FromMeterProSec(2),
            ((IDruckminderer)curveParameters.Produkt).MinimalerDurchfluss)
        },
        {
          typeof(IVolumenstromReglerBase), (curveParameters, options, cultureInfo, measurementSystem) => VolumenstromReglerCharacteristicCurve.CreateVolumenstromCurve(
            (IVolumenstromReglerBase)curveParameters.Produkt,
            options,
            curveParameters.VentilOperationPoint,
            curveParameters.ActualOperationPoint,
              curveParameters.KvSoll,
              curveParameters.SubCurveType,
              cultureInfo,
            measurementSystem)
          },
        {
          typeof(IDrosselArmaturAutomatisch), (curveParameters, options, cultureInfo, measurementSystem) => new DrosselArmaturAutomatischCharacteristicCurve().Create(
              (IDrosselArmaturAutomatisch)curveParameters.Produkt,
              options,
              cultureInfo,
              measurementSystem,
              curveParameters.AdjustmentDrosselArmaturAuto,
              curveParameters.CalculatedOperatingPointDrosselArmaturAuto,
              curveParameters.SimulationOperatingPointDrosselArmaturAuto)
        },
        {
          typeof(ISicherheitsTrennstation), (curveParameters, options, cultureInfo, measurementSystem) => EntnahmeArmaturCharacteristicCurve.Create(
            (IEntnahmeArmatur)curveParameters.Produkt,
            options,
            curveParameters.VentilOperationPoint,
            null,
            -1,
            default(Color?),
            cultureInfo,
            measurementSystem)
        },
        {
          typeof(IEntnahmeArmatur), (curveParameters, options, cultureInfo, measurementSystem) => EntnahmeArmaturCharacteristicCurve.Create(
            (IEntnahmeArmatur)curveParameters.Produkt,
            options,
            curveParameters.VentilOperationPoint,
            curveParameters.CommonOperationPoints,
            curveParameters.SelectedOperationPoint,
            curveParameters.MediumColor,
            cultureInfo,
            measurementSystem)
        },
        {
          typeof(IRingleitungsArmatur), (curveParameters, options, cultureInfo, measurementSystem) =>
          {
            // The two cases match the curve types listed for RingleitungsArmaturAdapter in
            // MainCurveTypeMapping.
            switch (curveParameters.MainCurveType)
            {
              case SplitterArmaturAdapterCurveType.PressureCurve:
                // InLtrProH is forwarded so the pressure curve can be plotted in the flow unit the
                // caller chose.
                return RingleitungsArmaturCharacteristicCurve.Create(
                  (IRingleitungsArmatur)curveParameters.Produkt,
                  options,
                  curveParameters.ActualOperationPoint,
                  curveParameters.VentilOperationPoint,
                  cultureInfo,
                  measurementSystem,
                  curveParameters.InLtrProH);
              case SplitterArmaturAdapterCurveType.MeshCurve:
                // The mesh curve needs ring and mesh characteristic data that only the
                // SplitterCurveParameters subclass carries, so the parameter object's runtime type
                // is checked before use.
                if (curveParameters is SplitterCurveParameters ringleitungsArmaturCurveParameters)
                {
                  return StrömungsteilerMitRingleitungCharacteristicCurve.Create(
                    ringleitungsArmaturCurveParameters.MaschenKennlinie,
                    ringleitungsArmaturCurveParameters.RingKennlinie,
                    ringleitungsArmaturCurveParameters.OperatingPoints,
                    options,
                    ringleitungsArmaturCurveParameters.RingTurbulenzVolumenstrom,
                    ringleitungsArmaturCurveParameters.NachgeschalteterTurbulenzVolumenstrom,
                    ringleitungsArmaturCurveParameters.TurbulenzDruckVerlust,
                    ringleitungsArmaturCurveParameters.MaximalerVolumenstrom,
                    ringleitungsArmaturCurveParameters.MaximalerDruckVerlust,
                    cultureInfo,
                    measurementSystem);
                }

                // MeshCurve was requested, but the parameters are a plain CurveParameters
                // instance.
                throw new ArgumentException("SplitterCurveParameters expected.");
            }

            // Any other MainCurveType value, including null, for a ring-line fitting.
            throw new ArgumentException(string.Format("Parameter '{0}' not allowed", curveParameters.MainCurveType));
          }
        },
        {
          typeof(ILiftingStation), (curveParameters, options, cultureInfo, measurementSystem) => PumpCharacteristicCurve.Create(
            (IPumpBase)curveParameters.Produkt,
            options,
            null,
            curveParameters.CurrentLevelId,
            curveParameters.TargetOperationPoint,
            curveParameters.ActualOperationPoint,
            false,
            curveParameters.ReferenzPunktRohrnetzKennlinie,
            curveParameters.StatischerDruckRohrnetzKennlinie,
            curveParameters.StrömungsGeschwindigkeitMarkers,
            cultureInfo,
            measurementSystem)
        },
        {
          typeof(IPumpBase), (curveParameters, options, cultureInfo, measurementSystem) => PumpCharacteristicCurve.Create(
            (IPumpBase)curveParameters.Produkt,
            options,
            null,
            curveParameters.CurrentLevelId,
            curveParameters.TargetOperationPoint,
            curveParameters.ActualOperationPoint,
            true,
            curveParameters.ReferenzPunktRohrnetzKennlinie,
            curveParameters.StatischerDruckRohrnetzKennlinie,
            curveParameters.StrömungsGeschwindigkeitMarkers,
            cultureInfo,
            measurementSystem)
        },
        {
          typeof(IAufKvWertEinstellbaresVentil), CreateAufKvWertEinstellbaresVentilAdapterCurve
        },
        {
          typeof(IArmatur), (curveParameters, options, cultureInfo, measurementSystem) => ArmaturCharacteristicCurve.Create(
            (IArmatur)curveParameters.Produkt,
            options,
            curveParameters.LowFlowRate ?? true,
            curveParameters.ActualOperationPoint,
            cultureInfo,
            measurementSystem,
            curveParameters.MaximaleStrömungsGeschwindigkeit,
            curveParameters.MaximaleStrömungsGeschwindigkeit)
        },
      };
    }
    #endregion

    #region CurveFactorys
    /// <summary>
    /// Creates an <see cref="AufKvWertEinstellbaresVentilCharacteristicCurve"/> depending on the <paramref name="curveParameters"/>.
    /// </summary>
    /// <param name="curveParameters">The curve parameters.</param>
    /// <param name="options">The options.</param>
    /// <param name="cultureInfo">The culture information.</param>
    /// <param name="measurementSystem">The measurement system.</param>
    /// <returns>A adapter curve for <see cref="IAufKvWertEinstellbaresVentil"/>.</returns>
    private static PlotModel CreateAufKvWertEinstellbaresVentilAdapterCurve(CurveParameters curveParameters, CharacteristicCurveOptions options, CultureInfo cultureInfo, MeasurementSystem? measurementSystem)
    {
      // Referenced from CurveFactories as a method group instead of a lambda; it dispatches the
      // same way the inline delegates do.
      switch (curveParameters.MainCurveType)
      {
        case EinstellbaresVentilCurveType einstellbaresVentilCurveType:
          switch (einstellbaresVentilCurveType)
          {
            case EinstellbaresVentilCurveType.DruckverlustCurve:
              // The pressure-loss curve takes SubCurveType, which holds a Regeldifferenz value
              // chosen through GetSubCurveTypeFromString.
              return AufKvWertEinstellbaresVentilCharacteristicCurve.Create(
                                (IAufKvWertEinstellbaresVentil)curveParameters.Produkt,
                                options,
                                curveParameters.VentilOperationPoint,
                                curveParameters.SubCurveType,
                                cultureInfo,
                                measurementSystem);
            case EinstellbaresVentilCurveType.KvWertCurve:
              // Besides KvSoll, the Kv curve also receives AutoritätsBand, which the pressure-loss
              // variant does not take.
              return AufKvWertEinstellbaresVentilCharacteristicCurve.CreateKvValueCurve(
                  (IAufKvWertEinstellbaresVentil)curveParameters.Produkt,
                  options,
                  curveParameters.VentilOperationPoint,
                  curveParameters.KvSoll,
                  curveParameters.AutoritätsBand,
                  curveParameters.SubCurveType,
                  cultureInfo,
                  measurementSystem);
          }

          // An EinstellbaresVentilCurveType value other than the two handled ones falls through to
          // the exception.
          break;
      }

      throw new ArgumentException(string.Format("Parameter '{0}' not allowed", curveParameters.MainCurveType));
    }
    #endregion

    #region PublicMethods

    /// <summary>
    /// Gets a value indicating whether there are characteristic curves for the specified product type.
    /// </summary>
    /// <param name="produkt">The product for which to check if characteristic curves are available.</param>
    /// <returns>
    ///   <c>true</c> if there are characteristic curves for the specified product type; otherwise, <c>false</c>.
    /// </returns>
    public static bool HasCharacteristicCurve(IProdukt produkt)
    {
      // The default KeyValuePair returned when nothing matches has a null Value, and
      // IsInstanceOfType(null) is false, so a null product yields false and does not throw.
      var planer = CurveFactories
        .FirstOrDefault(kvp => kvp.Key.IsInstanceOfType(produkt))
        .Value;
      return planer != null;
    }

    /// <summary>
    /// Trys to create CharacteristicCurve.
    /// </summary>
    /// <param name="curveParameters">The curve parameters.</param>
    /// <param name="characteristicCurveOptions">The characteristic curve options.</param>
    /// <param name="cultureInfo">The culture information.</param>
    /// <param name="measurementSystem">The measurement system.</param>
    /// <returns>A characteristic curve <see cref="PlotModel"/> or <c>null</c>.</returns>
    public static PlotModel TryCreate(CurveParameters curveParameters, CharacteristicCurveOptions characteristicCurveOptions = null, CultureInfo cultureInfo = null, MeasurementSystem? measurementSystem = null)
    {
      if (cultureInfo == null)
      {
        cultureInfo = CultureInfo.CurrentCulture;
      }

      // Resources.Culture is static, so this also changes the culture used by every later resource
      // lookup in the process, not just this call.
      Resources.Culture = cultureInfo;
      // curveParameters is dereferenced without a check, so a null argument throws
      // NullReferenceException instead of returning null.
      var product = curveParameters.Produkt;

      // Uses the same first-match search as HasCharacteristicCurve, so both always agree on
      // whether a product is supported.
      var planer = CurveFactories
        .FirstOrDefault(kvp => kvp.Key.IsInstanceOfType(product))
        .Value;

      if (planer == null)
      {
        // Returning null is the only way this method signals an unsupported product. An
        // unsupported curve type for a supported product throws from inside the delegate instead.
        return null;
      }

      // A null options argument is replaced by CharacteristicCurveOptions.Default, but a null
      // measurementSystem is passed on unchanged for the factory to handle.
      return planer.Invoke(curveParameters, characteristicCurveOptions ?? CharacteristicCurveOptions.Default, cultureInfo, measurementSystem);
    }

    /// <summary>
    /// Gets a list of main curve types from the specified produkt.
    /// </summary>
    /// <param name="produkt">The produkt.</param>
    /// <returns>A list of main curve types.</returns>
    private static IEnumerable<Enum> GetMainCurveTypesFromProdukt(IProdukt produkt)
    {
      // Unlike CurveFactories, this looks up by exact runtime type, so a subclass of a listed
      // adapter, or a product matched only through an interface, gets an empty list. Keys come
      // back in their insertion order; for AufKvWertEinstellbaresVentilAdapter that is
      // DruckverlustCurve, then KvWertCurve.
      var ret = new List<Enum>(MainCurveTypeMapping.ContainsKey(produkt.GetType()) ? MainCurveTypeMapping[produkt.GetType()].Keys : Enumerable.Empty<Enum>());
      // The result is materialized as a new List, so callers cannot modify the static mapping
      // through it.
      return ret;
    }

    /// <summary>
    /// Gets a list of sub curve types from the specified produkt.
    /// </summary>
    /// <param name="produkt">The produkt.</param>
    /// <returns>A list of sub curve types.</returns>
    private static IEnumerable<Enum> GetSubCurveTypesFromProdukt(IProdukt produkt)
    {
      // Returns an empty list for RücklaufVerschraubungAdapter and for every product that is not
      // one of the two adapters handled below.
      var ret = new List<Enum>();

      // alle außer Rücklauf-Verschraubung
      if (!(produkt is RücklaufVerschraubungAdapter))
      {
        // AufKvWertEinstellbaresVentilAdapter, ThermostatVentilMitVolumenstromReglerAdapter
        if (produkt is AufKvWertEinstellbaresVentilAdapter aufKvWertEinstellbaresVentilAdapter)
        {
          // The values are compared as the numbers 1 and 2 and translated into Regeldifferenz
          // values. For example, a valve reporting {1, 2} yields [RegelDifferenz2K,
          // RegelDifferenz1K].
          var regelDifferenzen = aufKvWertEinstellbaresVentilAdapter.TyrGetRegelDifferenzen().ToArray();
          // 2K is checked and added before 1K, so it always comes first in the list and in the
          // display strings built from it.
          if (regelDifferenzen.Contains(2))
          {
            ret.Add(Regeldifferenz.RegelDifferenz2K);
          }

          if (regelDifferenzen.Contains(1))
          {
            ret.Add(Regeldifferenz.RegelDifferenz1K);
          }
        }
        else if (produkt is ThermostatVentilMitVolumenstromReglerAdapter thermostatVentilMitVolumenstromReglerAdapter)
        {
          // For the thermostat adapter, a sub-type is offered only when a volume-flow
          // characteristic actually exists for that control difference, which is tested by
          // requesting the characteristic and checking it for null.
          if (thermostatVentilMitVolumenstromReglerAdapter.GetVolumenstromKennlinie(Regeldifferenz.RegelDifferenz2K.TryGetRegelDifferenzFromCurveType()) != null)
          {
            ret.Add(Regeldifferenz.RegelDifferenz2K);
          }
          if (thermostatVentilMitVolumenstromReglerAdapter.GetVolumenstromKennlinie(Regeldifferenz.RegelDifferenz1K.TryGetRegelDifferenzFromCurveType()) != null)
          {
            ret.Add(Regeldifferenz.RegelDifferenz1K);
          }
        }
      }

      // Duplicates cannot occur, because each Regeldifferenz value is added at most once per
      // branch.
      return ret;
    }

    /// <summary>
    /// Gets the main curve type from string.
    /// </summary>
    /// <param name="produkt">The produkt.</param>
    /// <param name="mainCurveTypeString">The main curve type string.</param>
    /// <param name="cultureInfo">The culture information.</param>
    /// <returns>The main curve type from the specified main curve type string or <c>null</c>.</returns>
    public static Enum GetMainCurveTypeFromString(IProdukt produkt, string mainCurveTypeString, CultureInfo cultureInfo)
    {
      // The candidate set depends on the product's exact runtime type, so a string that is valid
      // for one adapter returns null for another.
      var curveTypes = GetMainCurveTypesFromProdukt(produkt);
      // The display value is rendered in the given culture and compared case-insensitively, so the
      // string must come from the same culture that produced it, for example via
      // GetMainCurveTypesAsString.
      var mainCurveTypQuery = curveTypes.Where(v => string.Equals(v.GetDisplayValue(cultureInfo), mainCurveTypeString, StringComparison.InvariantCultureIgnoreCase));
      // Null when nothing matches, including for products with no entry in MainCurveTypeMapping.
      return mainCurveTypQuery.FirstOrDefault();
    }

    /// <summary>
    /// Gets the sub curve type from string.
    /// </summary>
    /// <param name="produkt">The produkt.</param>
    /// <param name="mainCurveTypeString">The main curve type string.</param>
    /// <param name="subCurveTypeString">The sub curve type string.</param>
    /// <param name="cultureInfo">The culture information.</param>
    /// <returns>The sub curve type form the specified sub curve type string or <c>null</c>.</returns>
    public static Enum GetSubCurveTypeFromString(IProdukt produkt, string mainCurveTypeString, string subCurveTypeString, CultureInfo cultureInfo)
    {
      // Sub-types are derived from the product alone; the main curve type string does not restrict
      // them.
      var curveTypes = GetSubCurveTypesFromProdukt(produkt);
      // The same culture-dependent, case-insensitive comparison as for main curve types.
      var mainCurveTypQuery = curveTypes.Where(v => string.Equals(v.GetDisplayValue(cultureInfo), subCurveTypeString, StringComparison.InvariantCultureIgnoreCase));
      // Null when the product has no matching sub-type, for example for a
      // RücklaufVerschraubungAdapter.
      return mainCurveTypQuery.FirstOrDefault();
    }

    /// <summary>
    /// Gets the main curve types from the specified produkt as a string.
    /// </summary>
    /// <param name="produkt">The produkt.</param>
    /// <param name="cultureInfo">The culture information.</param>
    /// <returns>The types of the main curve in a string.</returns>
    public static IEnumerable<string> GetMainCurveTypesAsString(IProdukt produkt, CultureInfo cultureInfo = null)
    {
      // The culture is defaulted here so the strings match what GetMainCurveTypeFromString expects
      // when called with the current culture.
      if (cultureInfo == null)
      {
        cultureInfo = CultureInfo.CurrentCulture;
      }

      // The list of enums is built immediately, but Select is deferred, so GetDisplayValue runs
      // each time the result is enumerated.
      var ret = GetMainCurveTypesFromProdukt(produkt).Select(c => c.GetDisplayValue(cultureInfo));
      return ret;
    }

    /// <summary>
    /// Gets the sub curve types from the specified produkt and main curve type as a string.
    /// </summary>
    /// <param name="produkt">The produkt.</param>
    /// <param name="mainCurveType">Type of the main curve.</param>
    /// <param name="cultureInfo">The culture information.</param>
    /// <returns>The types of the sub curve in a string.</returns>
    public static IEnumerable<string> GetSubCurveTypesAsString(IProdukt produkt, Enum mainCurveType, CultureInfo cultureInfo = null)
    {
      // Same defaulting as for main curve types.
      if (cultureInfo == null)
      {
        cultureInfo = CultureInfo.CurrentCulture;
      }

      // Same deferred projection. The list is ordered 2K before 1K as built in
      // GetSubCurveTypesFromProdukt; mainCurveType does not change the result.
      var ret = GetSubCurveTypesFromProdukt(produkt).Select(c => c.GetDisplayValue(cultureInfo));
      return ret;
    }

    /// <summary>
    /// Trys to get the curve type.
    /// </summary>
    /// <param name="regeldifferenz">The regeldifferenz.</param>
    /// <returns>The curve type or <c>null</c>.</returns>
    public static Enum TryGetCurveTypeFromRegelDifferenz(double regeldifferenz)
    {
      // Switching on a double compares by value: 1.0 maps to RegelDifferenz1K and 2.0 to
      // RegelDifferenz2K, while 1.5, 0 or NaN match no case.
      switch (regeldifferenz)
      {
        case 1:
          return Regeldifferenz.RegelDifferenz1K;
        case 2:
          return Regeldifferenz.RegelDifferenz2K;
      }

      // Null means no curve type exists for that control difference; callers must check for it
      // before using the result.
      return null;
    }
    #endregion
  }
}
