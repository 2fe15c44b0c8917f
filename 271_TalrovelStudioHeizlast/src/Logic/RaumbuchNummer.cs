/*
 * Identifies a room by unit, floor and room number. ToString writes a space-separated text form,
 * and the single-string constructor reads it back. HasValue and GetEtagenNummer inspect the parts
 * after construction.
 */
using System;
using System.Runtime.CompilerServices;
using Talrovel.Studio.Heizlast.Entities.AutoCAD;
using Talrovel.Studio.Heizlast.Util;
using Talrovel.Studio.Heizlast.Util.Raumdatenbuch;
using Talrovel.Studio.Haustechnik.Rohrnetz.Aspects;
using Talrovel.Studio.Haustechnik.Logic;

namespace Talrovel.Studio.Heizlast.Logic
{
    [Serializable]
	public class RaumbuchNummer
	{
		private string _Einheit;
		public string Einheit
		{
			get { return _Einheit; }
			set { _Einheit = value; }
		}

		private string _Etage;
		public string Etage
		{
			get { return _Etage; }
			set { _Etage = value; }
		}

		private string _RaumNummer;
		public string RaumNummer
		{
			get { return _RaumNummer; }
			set { _RaumNummer = value; }
		}

        /// <summary>
        /// Returns the floor as an integer only when NumberUtils.IsNumeric accepts Etage, otherwise
        /// null.
        /// </summary>
        public int? GetEtagenNummer()
	    {
	        if (NumberUtils.IsNumeric(Etage)) return int.Parse(Etage);

	        return null;
	    }


		/// <summary>
		/// True as soon as any one of the three parts is non-empty; an instance from the
		/// parameterless constructor has all three null and returns false.
		/// </summary>
		public bool HasValue()
		{
			return !string.IsNullOrEmpty(RaumNummer)
					|| !string.IsNullOrEmpty(Einheit)
					|| !string.IsNullOrEmpty(Etage);
		}

		public RaumbuchNummer() { }
		/// <summary>
		/// Expects at least three space-separated parts: "A 2 15" gives Einheit "A", Etage "2",
		/// RaumNummer "15". Fewer parts throw IndexOutOfRangeException, extra parts are ignored,
		/// and a part that itself contains a space does not survive a round trip through ToString.
		/// </summary>
		public RaumbuchNummer(string raumbuchNummer)
		{
			var teilen = raumbuchNummer.Split(' ');
			Einheit = teilen[0];
		    Etage = teilen[1];
		    RaumNummer = teilen[2];
		}

		/// <summary>
		/// Null arguments become empty strings, so none of the parts is null right after this
		/// constructor.
		/// </summary>
		public RaumbuchNummer(string einheit, string etage, string raumnummer)
		{
			Einheit = einheit ?? string.Empty;
			Etage = etage ?? string.Empty;
			RaumNummer = raumnummer ?? string.Empty;
		}

		public override string ToString()
		{
			return String.Format("{0} {1} {2}", Einheit, Etage, RaumNummer);
		}
	}
}
