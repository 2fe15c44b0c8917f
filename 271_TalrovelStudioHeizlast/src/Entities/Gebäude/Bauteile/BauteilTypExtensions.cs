/*
 * Groups component types into windows, doors, walls, floors, ceilings and roofs, and parses type
 * names into enum values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile
{
	public static class BauteilTypExtensions
	{
		private static readonly Dictionary<BauteilTypGruppe, BauteilTyp[]> _bauteilGruppenZuordnung = new Dictionary<BauteilTypGruppe, BauteilTyp[]>
		{
			{ BauteilTypGruppe.Fenster, new [] { BauteilTyp.AF, BauteilTyp.IF, BauteilTyp.DF } },
			{ BauteilTypGruppe.Tuer, new [] { BauteilTyp.AT, BauteilTyp.IT } },
			{ BauteilTypGruppe.Wand, new [] { BauteilTyp.AW, BauteilTyp.IW, BauteilTyp.GW, BauteilTyp.WD } },
			{ BauteilTypGruppe.Boden, new [] { BauteilTyp.FB, BauteilTyp.BA, BauteilTyp.BD, BauteilTyp.AB, } },
			{ BauteilTypGruppe.Decke, new [] { BauteilTyp.DE, BauteilTyp.DD } },
			{ BauteilTypGruppe.Dach, new [] { BauteilTyp.DA, BauteilTyp.GA, BauteilTyp.PRDA, BauteilTyp.PRGA } }
		};

		public static BauteilTypGruppe GetBauteilTypGruppe(this BauteilTyp bauteilTyp)
		{
			// A type in no group, such as UM, yields the group enum's default value; a type listed
			// in two groups would make SingleOrDefault throw.
			return _bauteilGruppenZuordnung.Where(item => item.Value.Contains(bauteilTyp)).Select(item => item.Key).SingleOrDefault();
		}

		internal static BauteilTyp GetPrimaryType(this BauteilTyp bauteilTyp)
		{
			// E.g. DA gives "PRDA" and so PRDA; a type without a PR counterpart parses to null,
			// and .Value then throws.
			return GetTypeFromString("PR" + bauteilTyp).Value;
		}

		public static BauteilTyp? GetTypeFromString(string bauteilTyp)
		{
			try
			{
				// Unknown, empty or null names and out-of-range numbers end in the catches and
				// return null.
				return Enum.Parse(typeof(BauteilTyp), bauteilTyp) as BauteilTyp?;
			}
			catch (OverflowException) { return null; }
			catch (ArgumentException) { return null; }
		}
	}
}
