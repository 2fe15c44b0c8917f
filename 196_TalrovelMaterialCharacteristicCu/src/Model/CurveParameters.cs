namespace Talrovel.Material.CharacteristicCurves.Model
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;

	using Talrovel.Common.Domaintypes;
	using Talrovel.Common.Domaintypes.Hydraulik;
	using Talrovel.Common.Domaintypes.Thermodynamik;
	using Talrovel.Common.Physics.Hydraulics;

	using Talrovel.Material.TechnicalData;

	/// <summary>
	/// Class containing all the parameters required to create a characteristic
	/// </summary>
	public class CurveParameters
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="produkt">
		/// The product the characteristic belongs to
		/// </param>
		/// <param name="mainCurveType">
		/// Type of the TypeOfCurveType. An enum value that will be passed to the available CharacteristicCurveFactories 
		/// to determine which CharacteristicCurveFactory will be used.
		/// </param>
		/// <param name="subCurveType">
		/// Type of the SubCurveType. An enum value that will be passed to the available CharacteristicCurveFactories 
		/// to determine which CharacteristicCurveFactory will be used.
		/// </param>
		/// <param name="lowFlowRate">
		/// Boolean that indicates whether low flowrates should be drawn
		/// </param>
		/// <param name="targetOperationPoint">
		/// The desired operating point of the product.
		/// </param>
		/// <param name="actualOperationPoint">
		/// THe actual operating point of the program.
		/// </param>
		/// <param name="ventilOperationPoint">
		/// The operating point of the product.
		/// </param>
		/// <param name="currentLevelId">
		/// The currently active level.
		/// </param>
		/// <param name="referenzPunktRohrnetzKennlinie">
		/// The reference point of the pipe network characteristic
		/// </param>
		/// <param name="statischerDruckRohrnetzKennlinie">
		/// the static pressure of the pipe network characteristic
		/// </param>
		/// <param name="strömungsGeschwindigkeitMarkers">
		/// The markers of areas with velocities that are to be displayed in the characteristic.
		/// </param>
		/// <param name="adjustmentDrosselArmaturAuto">
		/// The setting of the throttle valve.
		/// </param>
		/// <param name="calculatedOperatingPointDrosselArmaturAuto">
		/// The operating point of the throttle valve 
		/// </param>
		/// <param name="simulationOperatingPointDrosselArmaturAuto">
		/// The actual operating point of the throttle valve.
		/// </param>
		/// <param name="kvSoll">
		/// the target kv value of the throttle valve
		/// </param>
		/// <param name="autoritätsBand">
		/// the AutoritätsBand object that contains information on the ideal operating range of the throttle valve.
		/// </param>
		public CurveParameters(IProdukt produkt, Enum? mainCurveType = null, Enum? subCurveType = null, bool? lowFlowRate = null, BetriebsPunkt? targetOperationPoint = null, BetriebsPunkt? actualOperationPoint = null, VentilBetriebsPunkt? ventilOperationPoint = null, string? currentLevelId = null, BetriebsPunkt? referenzPunktRohrnetzKennlinie = null, Druck? statischerDruckRohrnetzKennlinie = null, IEnumerable<StrömungsGeschwindigkeitMarker>? strömungsGeschwindigkeitMarkers = null, double? adjustmentDrosselArmaturAuto = null, DrosselArmaturAutoOperatingPoint? calculatedOperatingPointDrosselArmaturAuto = null, DrosselArmaturAutoOperatingPoint? simulationOperatingPointDrosselArmaturAuto = null, KvWert? kvSoll = null, AutoritätsBand? autoritätsBand = null, IEnumerable<BetriebsPunkt>? CommonOperationPoints = null, int SelectedOperationPoint = -1, Color? MediumColor = null, bool? inLtrProH = false, StrömungsGeschwindigkeit? maximaleStrömungsGeschwindigkeit=null, bool? showOnlyEinstellwert = false)
		{
			this.Produkt = produkt;
			this.MainCurveType = mainCurveType;
			this.SubCurveType = subCurveType;
			this.LowFlowRate = lowFlowRate;
			this.TargetOperationPoint = targetOperationPoint;
			this.ActualOperationPoint = actualOperationPoint;
			this.VentilOperationPoint = ventilOperationPoint;
			this.CurrentLevelId = currentLevelId;
			this.ReferenzPunktRohrnetzKennlinie = referenzPunktRohrnetzKennlinie;
			this.StatischerDruckRohrnetzKennlinie = statischerDruckRohrnetzKennlinie;
			this.StrömungsGeschwindigkeitMarkers = strömungsGeschwindigkeitMarkers ?? Array.Empty<StrömungsGeschwindigkeitMarker>();
			this.MaximaleStrömungsGeschwindigkeit = maximaleStrömungsGeschwindigkeit;
			this.AdjustmentDrosselArmaturAuto = adjustmentDrosselArmaturAuto;
			this.CalculatedOperatingPointDrosselArmaturAuto = calculatedOperatingPointDrosselArmaturAuto;
			this.SimulationOperatingPointDrosselArmaturAuto = simulationOperatingPointDrosselArmaturAuto;
			this.KvSoll = kvSoll;
			this.AutoritätsBand = autoritätsBand;
			this.CommonOperationPoints = CommonOperationPoints;
			this.SelectedOperationPoint = SelectedOperationPoint;
			this.MediumColor = MediumColor;
			this.InLtrProH = inLtrProH;
			this.ShowOnlyEinstellwert = showOnlyEinstellwert;
		}

		/// <summary>
		/// Constructor that only sets the product and the curve types.
		/// </summary>
		/// <param name="produkt">
		/// The product the characteristic belongs to
		/// </param>
		/// <param name="mainCurveType">
		/// The main curve type.
		/// </param>
		/// <param name="subCurveType">
		/// The sub curve type.
		/// </param>
		public CurveParameters(IProdukt produkt, Enum? mainCurveType = null, Enum? subCurveType = null)
			: this(produkt, mainCurveType, subCurveType, lowFlowRate: null)
		{
		}

		/// <summary>
		/// Gets the product for which a characteristic curves will be created.
		/// </summary>
		public IProdukt Produkt { get;  }

		/// <summary>
		/// Gets the type of the curve.
		/// </summary>
		public Enum? MainCurveType { get; }
		/// <summary>
		/// Gets the type of the curve.
		/// </summary>
		public Enum? SubCurveType { get;  }

		/// <summary>
		/// Gets a value indicating whether the product has a low flow rate.
		/// </summary>
		public bool? LowFlowRate { get; protected set; }

		/// <summary>
		/// Gets the target operating point of the product.
		/// </summary>
		public BetriebsPunkt? TargetOperationPoint { get;  }

		/// <summary>
		/// Gets the actual operating point of the product.
		/// </summary>
		public BetriebsPunkt? ActualOperationPoint { get; }
		/// <summary>
		/// Gets the operating point of the product.
		/// </summary>
		public VentilBetriebsPunkt? VentilOperationPoint { get; protected set; }

		/// <summary>
		/// Gets the operating point of the product.
		/// </summary>
		public VentilBetriebsPunkt? SollVentilBetriebsPunkt { get; protected set; }

		/// <summary>
		/// Gets currentLevelId
		/// </summary>
		public string? CurrentLevelId { get; }


		/// <summary>
		/// Gets the reference point of the pipe network curve
		/// </summary>
		public BetriebsPunkt? ReferenzPunktRohrnetzKennlinie { get; }

		/// <summary>
		/// Gets the static pressure of the pipe network curve
		/// </summary>
		public Druck? StatischerDruckRohrnetzKennlinie { get; }

		/// <summary>
		/// Gets the markers of areas with velocities that are to be displayed in the plot of this characteristic
		/// </summary>
		public IEnumerable<StrömungsGeschwindigkeitMarker> StrömungsGeschwindigkeitMarkers { get;}

		/// <summary>
		/// Gets the maximum flow velocity of the product
		/// </summary>
		public StrömungsGeschwindigkeit? MaximaleStrömungsGeschwindigkeit { get; }

		/// <summary>
		/// Gets the setting of the throttle valve.
		/// </summary>
		public double? AdjustmentDrosselArmaturAuto { get; }

		/// <summary>
		/// Gets the operating point of the throttle valve. 
		/// </summary>
		public DrosselArmaturAutoOperatingPoint? CalculatedOperatingPointDrosselArmaturAuto { get; }

		/// <summary>
		/// Gets the actual operating point of the throttle valve.
		/// </summary>
		public DrosselArmaturAutoOperatingPoint? SimulationOperatingPointDrosselArmaturAuto { get; }

		/// <summary>
		/// Gets the target kv value of the throttle valve
		/// </summary>
		public KvWert? KvSoll { get; }

		/// <summary>
		/// Gets the AutoritätsBand object that contains information on ideal operation of the throttle valve.
		/// </summary>
		public AutoritätsBand? AutoritätsBand { get; }

		public IEnumerable<BetriebsPunkt>? CommonOperationPoints { get; }

		public int SelectedOperationPoint { get; }

		public Color? MediumColor { get; }

        /// <summary>
		/// Gets a value indicating whether the volume unit is Ltr/hour.
		/// </summary>
		public bool? InLtrProH { get; }
		/// <summary>
		/// Gets a value indicating whether only the setting value should be shown.
		/// </summary>
		public bool? ShowOnlyEinstellwert { get; }
    }
}
