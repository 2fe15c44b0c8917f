using System;
using System.Collections.Generic;

namespace Talrovel.Studio.CadApi
{
	public class CadLineWeight
	{
		public Int32 Value { get; private set; }
		public Double Weight { get; private set; }

		public CadLineWeight(int value, double weight)
		{
			Value = value;
			Weight = weight;
		}

		#region Equals

		public override Int32 GetHashCode()
		{
			return Value.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			var other = obj as CadLineWeight;
			return !ReferenceEquals(other, null) && other.Value  == Value;
		}

		public static Boolean operator ==(CadLineWeight a, CadLineWeight b)
		{
			return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
		}

		public static Boolean operator !=(CadLineWeight a, CadLineWeight b)
		{
			return ReferenceEquals(a, null) ? !ReferenceEquals(b, null) : !a.Equals(b);
		}
		#endregion
	}
	public class CadLineWeights
	{
		private static readonly Dictionary<Int32, CadLineWeight> CadLineWeightsDict = new Dictionary<Int32, CadLineWeight> 
		{
				{(Int32) eLineWeights.UnitOfMeasurement, new CadLineWeight((Int32) eLineWeights.UnitOfMeasurement, .0)}, // Unit of measurement
				{(Int32) eLineWeights.ByBlock, new CadLineWeight((Int32) eLineWeights.ByBlock, .0)}, // ByBlock
				{(Int32) eLineWeights.ByLayer, new CadLineWeight((Int32) eLineWeights.ByLayer, .0)}, // ByLayer
				{(Int32) eLineWeights.LW0, new CadLineWeight((Int32) eLineWeights.LW0, .0)},    // Width:0.00mm
				{(Int32) eLineWeights.LW5, new CadLineWeight((Int32) eLineWeights.LW5, .05)},    // Width:0.05mm
				{(Int32) eLineWeights.LW9, new CadLineWeight((Int32) eLineWeights.LW9, .09)},    // Width:0.09mm
				{(Int32) eLineWeights.LW13, new CadLineWeight((Int32) eLineWeights.LW13, .13)}, // Width:0.13mm
				{(Int32) eLineWeights.LW15, new CadLineWeight((Int32) eLineWeights.LW15, .15)}, // Width:0.15mm
				{(Int32) eLineWeights.LW18, new CadLineWeight((Int32) eLineWeights.LW18, .18)}, // Width:0.18mm
				{(Int32) eLineWeights.LW20, new CadLineWeight((Int32) eLineWeights.LW20, .20)}, // Width:0.20mm
				{(Int32) eLineWeights.LW25, new CadLineWeight((Int32) eLineWeights.LW25, .25)}, // Width:0.25mm
				{(Int32) eLineWeights.LW30, new CadLineWeight((Int32) eLineWeights.LW30, .30)}, // Width:0.30mm
				{(Int32) eLineWeights.LW35, new CadLineWeight((Int32) eLineWeights.LW35, .35)}, // Width:0.35mm
				{(Int32) eLineWeights.LW40, new CadLineWeight((Int32) eLineWeights.LW40, .40)}, // Width:0.40mm
				{(Int32) eLineWeights.LW50, new CadLineWeight((Int32) eLineWeights.LW50, .50)}, // Width:0.50mm
				{(Int32) eLineWeights.LW53, new CadLineWeight((Int32) eLineWeights.LW53, .53)}, // Width:0.53mm
				{(Int32) eLineWeights.LW60, new CadLineWeight((Int32) eLineWeights.LW60, .60)}, // Width:0.60mm
				{(Int32) eLineWeights.LW70, new CadLineWeight((Int32) eLineWeights.LW70, .70)}, // Width:0.70mm
				{(Int32) eLineWeights.LW80, new CadLineWeight((Int32) eLineWeights.LW80, .80)}, // Width:0.80mm
				{(Int32) eLineWeights.LW90, new CadLineWeight((Int32) eLineWeights.LW90, .90)}, // Width:0.90mm
				{(Int32) eLineWeights.LW100, new CadLineWeight((Int32) eLineWeights.LW100, 1.00)}, // Width:1.00mm
				{(Int32) eLineWeights.LW106, new CadLineWeight((Int32) eLineWeights.LW106, 1.06)}, // Width:1.06mm
				{(Int32) eLineWeights.LW120, new CadLineWeight((Int32) eLineWeights.LW120, 1.20)}, // Width:1.20mm
				{(Int32) eLineWeights.LW140, new CadLineWeight((Int32) eLineWeights.LW140, 1.40)}, // Width:1.40mm
				{(Int32) eLineWeights.LW158, new CadLineWeight((Int32) eLineWeights.LW158, 1.58)}, // Width:1.58mm
				{(Int32) eLineWeights.LW200, new CadLineWeight((Int32) eLineWeights.LW200, 2.00)}, // Width:2.00mm
				{(Int32) eLineWeights.LW211, new CadLineWeight((Int32) eLineWeights.LW211, 2.11)}, // Width:2.11mm
				{(Int32) eLineWeights.None, new CadLineWeight(0, .0)} // Width:0.00mm
		};

		public static CadLineWeight FromLineWeightValue(Int32 index)
		{
			CadLineWeight cadLinewweight;
			return CadLineWeightsDict.TryGetValue(index, out cadLinewweight) ? 
				cadLinewweight : CadLineWeightsDict[(int) eLineWeights.None];
		}

		#region properties

		/// <summary>
		/// der Dokumentenstandard
		/// </summary>
		public static CadLineWeight DOCUMENTDEFAULT
		{
			get { return FromLineWeightValue((int) eLineWeights.UnitOfMeasurement); }
		}
		/// <summary>
		/// der Liniendicken-Typ ByBlock
		/// </summary>
		public static CadLineWeight ByBlock
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.ByBlock);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ ByLayer
		/// </summary>
		public static CadLineWeight ByLayer
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.ByLayer);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_0
		/// </summary>
		public static CadLineWeight LW_0
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW0);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_5
		/// </summary>
		public static CadLineWeight LW_5
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW5);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_9
		/// </summary>
		public static CadLineWeight LW_9
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW9);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_13
		/// </summary>
		public static CadLineWeight LW_13
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW13);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_15
		/// </summary>
		public static CadLineWeight LW_15
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW15);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_18
		/// </summary>
		public static CadLineWeight LW_18
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW18);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_20
		/// </summary>
		public static CadLineWeight LW_20
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW20);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_25
		/// </summary>
		public static CadLineWeight LW_25
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW25);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_30
		/// </summary>
		public static CadLineWeight LW_30
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW30);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_35
		/// </summary>
		public static CadLineWeight LW_35
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW35);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_40
		/// </summary>
		public static CadLineWeight LW_40
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW40);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_50
		/// </summary>
		public static CadLineWeight LW_50
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW50);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_53
		/// </summary>
		public static CadLineWeight LW_53
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW53);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_60
		/// </summary>
		public static CadLineWeight LW_60
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW60);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_70
		/// </summary>
		public static CadLineWeight LW_70
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW70);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_80
		/// </summary>
		public static CadLineWeight LW_80
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW80);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_90
		/// </summary>
		public static CadLineWeight LW_90
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW90);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_100
		/// </summary>
		public static CadLineWeight LW_100
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW100);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_106
		/// </summary>
		public static CadLineWeight LW_106
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW106);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_120
		/// </summary>
		public static CadLineWeight LW_120
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW120);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_140
		/// </summary>
		public static CadLineWeight LW_140
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW140);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_158
		/// </summary>
		public static CadLineWeight LW_158
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW158);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_200
		/// </summary>
		public static CadLineWeight LW_200
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW200);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ LW_211
		/// </summary>
		public static CadLineWeight LW_211
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.LW211);
			}
		}
		/// <summary>
		/// der Liniendicken-Typ None
		/// </summary>
		public static CadLineWeight None
		{
			get
			{
				return FromLineWeightValue((int) eLineWeights.None);
			}
		}
		#endregion
	}


}
