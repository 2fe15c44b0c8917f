/*
 * Defines line types as name-and-index pairs, plus a registry created on first use that finds them
 * by numeric key or by name and returns the ByLayer entry when a lookup fails. The registry's
 * constructor builds an index-keyed table first. It then derives a name-keyed table from it, so
 * both tables hold the same instances. Several German-named entries reuse the Index of their
 * English counterparts, so for those entries the table key and CadLineType.Index differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.CadApi.CadFormat
{
	public class CadLineType
	{
		public string linetypeID { get; private set; }

		public int Index { get; private set; }

		public CadLineType(string name, int index)
		{
			this.linetypeID = name;
			this.Index = index;
		}

		public override int GetHashCode()
		{
			// Name and Index both feed the hash, and linetypeID must not be null or this throws.
			// MITTE and CENTER share Index 5 but differ in name, so they normally hash and compare
			// differently.
			return linetypeID.GetHashCode() ^ Index.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (!(obj is CadLineType))
			{
				return false;
			}

			// Equality is decided by comparing the combined hashes, not by comparing the fields
			// directly.
			return obj.GetHashCode() == GetHashCode();
		}

		public static bool operator ==(CadLineType a, CadLineType b)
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

		public static bool operator !=(CadLineType a, CadLineType b)
		{
			return !(a == b);
		}
	}

	public class CadLineTypes
	{
		private static CadLineTypes _instance;
		private readonly Dictionary<int, CadLineType> _cadLineTypesIndexDict;
		private readonly Dictionary<string, CadLineType> _cadLineTypesNamesDict;

		private CadLineTypes()
		{
			// Keys are the lookup numbers for FromLineTypeIndex, and the second constructor
			// argument is the stored Index. From key 34 on the two differ: key 34 yields MITTE,
			// whose Index is 5, the same Index as CENTER.
			_cadLineTypesIndexDict = new Dictionary<int, CadLineType>()
			{
				{  0, new CadLineType("ByBlock", 0)},
				{  1, new CadLineType("ByLayer", 1)},
				{  2, new CadLineType("Continuous", 2)},
				{  3, new CadLineType("USER_DASHDOT", 3)},
				{  4, new CadLineType("USER_DASHED", 4)},
				{  5, new CadLineType("CENTER", 5)},
				{  6, new CadLineType("DASHDOT", 6)},
				{  7, new CadLineType("DASHED", 7)},
				{  8, new CadLineType("HIDDEN", 8)},
				{  9, new CadLineType("HIDDEN2", 9)},
				{ 10, new CadLineType("BORDER", 10)},
				{ 11, new CadLineType("BORDER2", 11)},
				{ 12, new CadLineType("BORDERX2", 12)},
				{ 13, new CadLineType("CENTER2", 13)},
				{ 14, new CadLineType("CENTERX2", 14)},
				{ 15, new CadLineType("DASHDOT2", 15)},
				{ 16, new CadLineType("DASHDOTX2", 16)},
				{ 17, new CadLineType("DASHED2", 17)},
				{ 18, new CadLineType("DASHEDX2", 18)},
				{ 19, new CadLineType("DIVIDE", 19)},
				{ 20, new CadLineType("DIVIDE2", 20)},
				{ 21, new CadLineType("DIVIDEX2", 21)},
				{ 22, new CadLineType("DOT", 22)},
				{ 23, new CadLineType("DOT2", 23)},
				{ 24, new CadLineType("DOTX2", 24)},
				{ 25, new CadLineType("HIDDENX2", 25)},
				{ 26, new CadLineType("PHANTOM", 26)},
				{ 27, new CadLineType("PHANTOM2", 27)},
				{ 28, new CadLineType("PHANTOMX2", 28)},
				{ 29, new CadLineType("SOLID", 29)},
				{ 30, new CadLineType("DASHED0", 30)},
				{ 31, new CadLineType("DOT0", 31)},
				{ 32, new CadLineType("DASHDOT0", 32)},
				{ 33, new CadLineType("DASHDOTDOT0", 33)},
				{ 34, new CadLineType("MITTE", 5)},
				{ 35, new CadLineType("STRICHPUNKT", 6)},
				{ 36, new CadLineType("STRICHLINIE", 7)},
				{ 37, new CadLineType("VERDECKT", 8)},
				{ 38, new CadLineType("VERDECKT2", 9)},
				{ 39, new CadLineType("RAND", 10)},
				{ 40, new CadLineType("RAND2", 11)},
				{ 41, new CadLineType("RANDX2", 12)},
				{ 42, new CadLineType("MITTE2", 13)},
				{ 43, new CadLineType("MITTEX2", 14)},
				{ 44, new CadLineType("STRICHPUNKT2", 15)},
				{ 45, new CadLineType("STRICHPUNKTX2", 16)},
				{ 46, new CadLineType("STRICHLINIE2", 17)},
				{ 47, new CadLineType("STRICHLINIEX2", 18)},
				{ 48, new CadLineType("GETRENNT", 19)},
				{ 49, new CadLineType("GETRENNT2", 20)},
				{ 50, new CadLineType("GETRENNTX2", 21)},
				{ 51, new CadLineType("PUNKT", 22)},
				{ 52, new CadLineType("PUNKT2", 23)},
				{ 53, new CadLineType("PUNKTX2", 24)},
				{ 54, new CadLineType("VERDECKTX2", 25)},
				{ 55, new CadLineType("ACAD_ISO12W100", 33)},
			};

			// Built from the index table, so each name maps to the very same instance.
			// Dictionary.Add throws on a repeated name, so every linetypeID in the table must be
			// unique or construction fails.
			_cadLineTypesNamesDict = new Dictionary<string, CadLineType>();

			foreach (var item in _cadLineTypesIndexDict)
			{
				_cadLineTypesNamesDict.Add(item.Value.linetypeID, item.Value);
			}
		}

		public static CadLineType ByBlock
		{ get { return FromLineTypeIndex(0); } }

		public static CadLineType ByLayer
		{ get { return FromLineTypeIndex(1); } }

		public static CadLineType Continuous
		{ get { return FromLineTypeIndex(2); } }

		public static CadLineType USER_DASHDOT
		{ get { return FromLineTypeIndex(3); } }

		public static CadLineType USER_DASHED
		{ get { return FromLineTypeIndex(4); } }

		public static CadLineType DASHDOT
		{ get { return FromLineTypeIndex(6); } }

		public static CadLineType DASHED
		{ get { return FromLineTypeIndex(7); } }

		public static CadLineType HIDDEN2
		{ get { return FromLineTypeIndex(9); } }

		public static CadLineTypes Instance
		{
			get
			{
				// Created on first access to any static member, because every lookup goes through
				// Instance.
				if (_instance == null)
				{
					_instance = new CadLineTypes();
				}

				return _instance;
			}
		}

		public static IEnumerable<CadLineType> All
		{ get { return Instance._cadLineTypesIndexDict.Select(lt => lt.Value); } }

		public static CadLineType FromLineTypeIndex(int index)
		{
			if (Instance._cadLineTypesIndexDict.TryGetValue(index, out CadLineType lineType))
			{
				return lineType;
			}

			// An unknown key, for example -1 or 56, yields the ByLayer entry rather than null.
			return ByLayer;
		}

		public static CadLineType FromLineTypeName(string lineTypeName)
		{
			// The name match is exact and case-sensitive with the default string comparer, so
			// "center" returns ByLayer, and a null name makes TryGetValue throw.
			if (Instance._cadLineTypesNamesDict.TryGetValue(lineTypeName, out CadLineType lineType))
			{
				return lineType;
			}

			return ByLayer;
		}

		public static string GetLineTypeName(CadLineType cadLineType)
		{
			// Looks up by the argument's Index, not its table key, so passing MITTE (Index 5)
			// returns "CENTER". A null argument throws.
			if (Instance._cadLineTypesIndexDict.TryGetValue(cadLineType.Index, out CadLineType lineType))
			{
				return lineType.linetypeID;
			}

			return ByLayer.linetypeID;
		}
	}
}
