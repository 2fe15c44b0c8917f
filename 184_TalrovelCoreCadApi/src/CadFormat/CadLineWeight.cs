/*
 * Represents line weights as integer values and keeps one shared instance for each accepted value
 * in a static table, reached through named properties and FromLineWeightValue. Equality and
 * hashing use Value only, so any two instances with the same number are equal. Every lookup that
 * misses the table returns the entry stored under key 512, whose Value is 0.
 */
using System.Collections.Generic;

namespace Talrovel.Core.CadApi.CadFormat
{
	public class CadLineWeight
	{
		public CadLineWeight(int value)
		{
			Value = value;
		}

		public int Value { get; private set; }

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (!(obj is CadLineWeight))
			{
				return false;
			}

			// Two weights are equal when their Values match, because the hash is the Value itself.
			// The entry under key 512 therefore equals LW_0.
			return obj.GetHashCode() == GetHashCode();
		}

		public static bool operator ==(CadLineWeight a, CadLineWeight b)
		{
			// If both are null, or both are same instance, return true.
			if (ReferenceEquals(a, b))
			{
				return true;
			}

			// If one is null, but not both, return false.
			if (((object)a == null) || ((object)b == null))
			{
				return false;
			}

			return a.GetHashCode() == b.GetHashCode();
		}

		public static bool operator !=(CadLineWeight a, CadLineWeight b)
		{
			return !(a == b);
		}
	}

	public class CadLineWeights
	{
		/// <summary>
		/// Keys are the accepted input values, and each entry is built once when the class
		/// initialises, so repeated lookups of the same value return the same object. Key 512 is
		/// the only entry whose stored Value differs from its key.
		/// </summary>
		private static readonly Dictionary<int, CadLineWeight> CadLineWeightsDict = new Dictionary<int, CadLineWeight>()
		{
			{ -3, new CadLineWeight(-3) },
			{ -2, new CadLineWeight(-2) },
			{ -1, new CadLineWeight(-1) },
			{ 0, new CadLineWeight(0) },
			{ 5, new CadLineWeight(5) },
			{ 9, new CadLineWeight(9) },
			{ 13, new CadLineWeight(13) },
			{ 15, new CadLineWeight(15) },
			{ 18, new CadLineWeight(18) },
			{ 20, new CadLineWeight(20) },
			{ 25, new CadLineWeight(25) },
			{ 30, new CadLineWeight(30) },
			{ 35, new CadLineWeight(35) },
			{ 40, new CadLineWeight(40) },
			{ 50, new CadLineWeight(50) },
			{ 53, new CadLineWeight(53) },
			{ 60, new CadLineWeight(60) },
			{ 70, new CadLineWeight(70) },
			{ 80, new CadLineWeight(80) },
			{ 90, new CadLineWeight(90) },
			{ 100, new CadLineWeight(100) },
			{ 106, new CadLineWeight(106) },
			{ 120, new CadLineWeight(120) },
			{ 140, new CadLineWeight(140) },
			{ 158, new CadLineWeight(158) },
			{ 200, new CadLineWeight(200) },
			{ 211, new CadLineWeight(211) },
			{ 512, new CadLineWeight(0) },
		};

		/// <summary>
		/// The parameter is a weight value, not a position. A miss such as 7 or 33 goes to None,
		/// which is the key-512 entry with Value 0, so the caller cannot tell it apart from LW_0 by
		/// Value.
		/// </summary>
		public static CadLineWeight FromLineWeightValue(int index)
		{
			if (CadLineWeightsDict.TryGetValue(index, out CadLineWeight cadLineWeight))
			{
				return cadLineWeight;
			}

			return None;
		}

		/// <summary>
		/// The negative keys -3, -2 and -1 are ordinary table entries, so these properties never
		/// reach the fallback.
		/// </summary>
		public static CadLineWeight DOCUMENTDEFAULT { get { return FromLineWeightValue(-3); } }
		public static CadLineWeight ByBlock { get { return FromLineWeightValue(-2); } }
		public static CadLineWeight ByLayer { get { return FromLineWeightValue(-1); } }
		public static CadLineWeight LW_0 { get { return FromLineWeightValue(0); } }
		public static CadLineWeight LW_5 { get { return FromLineWeightValue(5); } }
		public static CadLineWeight LW_9 { get { return FromLineWeightValue(9); } }
		public static CadLineWeight LW_13 { get { return FromLineWeightValue(13); } }
		public static CadLineWeight LW_15 { get { return FromLineWeightValue(15); } }
		public static CadLineWeight LW_18 { get { return FromLineWeightValue(18); } }
		public static CadLineWeight LW_20 { get { return FromLineWeightValue(20); } }
		public static CadLineWeight LW_25 { get { return FromLineWeightValue(25); } }
		public static CadLineWeight LW_30 { get { return FromLineWeightValue(30); } }
		public static CadLineWeight LW_35 { get { return FromLineWeightValue(35); } }
		public static CadLineWeight LW_40 { get { return FromLineWeightValue(40); } }
		public static CadLineWeight LW_50 { get { return FromLineWeightValue(50); } }
		public static CadLineWeight LW_53 { get { return FromLineWeightValue(53); } }
		public static CadLineWeight LW_60 { get { return FromLineWeightValue(60); } }
		public static CadLineWeight LW_70 { get { return FromLineWeightValue(70); } }
		public static CadLineWeight LW_80 { get { return FromLineWeightValue(80); } }
		public static CadLineWeight LW_90 { get { return FromLineWeightValue(90); } }
		public static CadLineWeight LW_100 { get { return FromLineWeightValue(100); } }
		public static CadLineWeight LW_106 { get { return FromLineWeightValue(106); } }
		public static CadLineWeight LW_120 { get { return FromLineWeightValue(120); } }
		public static CadLineWeight LW_140 { get { return FromLineWeightValue(140); } }
		public static CadLineWeight LW_158 { get { return FromLineWeightValue(158); } }
		public static CadLineWeight LW_200 { get { return FromLineWeightValue(200); } }
		public static CadLineWeight LW_211 { get { return FromLineWeightValue(211); } }
		/// <summary>
		/// Key 512 must stay in the table. None calls FromLineWeightValue(512), and a miss there
		/// would call None again without end.
		/// </summary>
		public static CadLineWeight None { get { return FromLineWeightValue(512); } }
	}
}
