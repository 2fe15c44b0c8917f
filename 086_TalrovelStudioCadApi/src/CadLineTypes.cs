using System;
using System.Collections.Generic;
using System.Linq;
using VectorDraw.Generics;

namespace Talrovel.Studio.CadApi
{
	/// <summary>
	/// Verwaltet die Linientypen.
	/// Dieses ist ein Singleton
	/// </summary>
	public class CadLineTypes
	{
		static private CadLineTypes _instance;
		#region Construction

		static CadLineTypes()
		{
		}

		private readonly Dictionary<Int32, CadLineType> _cadLineTypesIndexDict;
		private readonly Dictionary<String, CadLineType> _cadLineTypesNamesDict;
		#endregion
		#region properties

		/// <summary>
		/// Wird von Blöcken verwendet
		/// </summary>
		static public CadLineType ByBlock { get { return FromLineTypeIndex((int) eLineTypes.ByBlock); } }

		/// <summary>
		/// Der Linientyp ist von der Ebene abhängig
		/// </summary>
		static public CadLineType ByLayer { get { return FromLineTypeIndex((int) eLineTypes.ByLayer); } }

		/// <summary>
		/// Linie, durchgehend
		/// </summary>
		static public CadLineType Continuous { get { return FromLineTypeIndex((int) eLineTypes.Continuous); } }

		/// <summary>
		/// Linie, lang-kurz
		/// </summary>
		static public CadLineType DASHDOT { get { return FromLineTypeIndex((int) eLineTypes.DASHDOT); } }

		/// <summary>
		/// Linie, lang-kurz, etwas mehr lang als DashDot
		/// </summary>
		static public CadLineType DASHED { get { return FromLineTypeIndex((int) eLineTypes.DASHED); } }

		/// <summary>
		/// Das Singleton
		/// </summary>
		static public CadLineTypes Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new CadLineTypes();
				}
				return _instance;
			}
		}

		public static IEnumerable<CadLineType> All
		{
			get
			{
				return Instance._cadLineTypesIndexDict.Select(lt => lt.Value);
			}
		}

		#endregion

		/// <summary>
		/// Gibt den LinienTyp anhand des Indexes zurück
		/// </summary>
		/// <param name="index">der Index des Linien-Typen</param>
		/// <returns>der Linien Typ</returns>
		static public CadLineType FromLineTypeIndex(Int32 index)
		{
			CadLineType temp;
			return Instance._cadLineTypesIndexDict.TryGetValue(index, out temp) ? 
				temp : FromLineTypeIndex((Int32) eLineTypes.Continuous);
		}

		/// <summary>
		/// Gibt den Linien-Typ anhand des Namens zurück
		/// </summary>
		/// <param name="lineTypeName">der Name des linien-Typen</param>
		/// <returns>der Linien-Typ</returns>
		static public CadLineType FromLineTypeName(string lineTypeName)
		{
			CadLineType temp;
			return Instance._cadLineTypesNamesDict.TryGetValue(lineTypeName, out temp) ?
				temp : FromLineTypeIndex((Int32)eLineTypes.Continuous);
		}
		static public String GetLineTypeName(CadLineType cadLineType)
		{
			return cadLineType.linetypeID;
		}

		#region private methods

		private CadLineTypes()
		{
			_cadLineTypesIndexDict = new Dictionary<int, CadLineType>()
			{
				{(int) eLineTypes.ByBlock, new CadLineType("ByBlock", (int) eLineTypes.ByBlock)},
				{(int) eLineTypes.ByLayer, new CadLineType("ByLayer", (int) eLineTypes.ByLayer)},
				{(int) eLineTypes.Continuous, new CadLineType("Continuous", (int) eLineTypes.Continuous)},
				{(int) eLineTypes.DASHDOT, new CadLineType("DASHDOT", (int) eLineTypes.DASHDOT)},
				{(int) eLineTypes.DASHED, new CadLineType("DASHED", (int) eLineTypes.DASHED)}
			};
			_cadLineTypesNamesDict = _cadLineTypesIndexDict.ToDictionary
			(
				  lt => lt.Value.linetypeID, lt => lt.Value
			);
		}


		#endregion
	}
}
