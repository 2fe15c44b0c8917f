/*
 * Describes a text style as a style id, a font name and a height, with defaults of 0.175 for
 * height and a standard id and font. A single shared DefaultTextStyle instance exists alongside a
 * factory that returns fresh objects with the same defaults. A static table of font names lets
 * IsShxFont decide whether the current FontName is one of the listed SHX names.
 */
using System.Collections.Generic;

namespace Talrovel.Core.CadApi.CadFormat
{
	public class CadTextStyle
	{
		/// <summary>
		/// Used as StyleID by the parameterless constructor, and so by both default instances.
		/// </summary>
		public const string STANDARD_STYLE_ID = "DEND_TEXT";
		/// <summary>
		/// This is the default font name. It appears in the SHX part of the lookup table, so
		/// IsShxFont returns true for a default style.
		/// </summary>
		public const string STANDARD_STYLE_FONT = "ISOCPEUR";

		/// <summary>
		/// A single static instance shared by all callers. Its setters are public, so changing it
		/// alters the default seen everywhere in the program.
		/// </summary>
		public static readonly CadTextStyle DefaultTextStyle = new CadTextStyle()
		{
			Height = 0.175,
			FontName = STANDARD_STYLE_FONT,
			StyleID = STANDARD_STYLE_ID
		};

		public string FontName { get; set; }
		public double Height { get; set; }
		public string StyleID { get; set; }

		/// <summary>
		/// Returns a new object on each call, built by the parameterless constructor, so callers
		/// may change the result without affecting DefaultTextStyle.
		/// </summary>
		public static CadTextStyle CreateDefaultTextStyles() => new CadTextStyle()
		{
			Height = 0.175
		};

		/// <summary>
		/// Chains to the two-argument constructor with the standard id and font.
		/// </summary>
		public CadTextStyle() : this(STANDARD_STYLE_ID, STANDARD_STYLE_FONT) { }

		public CadTextStyle(string styleID, string fontName)
		{
			// Every constructed style starts at a height of 0.175, whatever id and font are
			// passed.
			Height = 0.175;
			StyleID = styleID;
			FontName = fontName;
		}

		public bool IsShxFont()
		{
			// The match is exact and case-sensitive, so "ISOCPEUR" is found but "isocpeur" is not.
			// A null FontName makes TryGetValue throw ArgumentNullException.
			if (_cadTextStyleDict.TryGetValue(FontName, out bool isShx))
			{
				return isShx;
			}

			return false;
		}

		#region Constants

		// https://sourceforge.net/projects/libdxfrw/files/documentation/charsetchart.zip/download

		// general dxf supplied shape fonts
		// True shapes - if not text styles are legal
		public const string SHX_Complex = "Complex";
		public const string SHX_GothicE = "GothicE";
		public const string SHX_GothicG = "GothicG";
		public const string SHX_GothicI = "GothicI";
		public const string SHX_GreekC = "GreekC";
		public const string SHX_GreekS = "GreekS";
		public const string SHX_ISOCP = "ISOCP";
		public const string SHX_ISOCPEUR = "ISOCPEUR";
		public const string SHX_ISOCP2 = "ISOCP2";
		public const string SHX_ISOCP3 = "ISOCP3";
		public const string SHX_ISOCT = "ISOCT";
		public const string SHX_ISOCT2 = "ISOCT2";
		public const string SHX_ISOCT3 = "ISOCT3";
		public const string SHX_Italic = "Italic";
		public const string SHX_ItalicC = "ItalicC";
		public const string SHX_ItalicT = "ItalicT";
		public const string SHX_Monotxt = "Monotxt";
		public const string SHX_RomanC = "RomanC";
		public const string SHX_RomanD = "RomanD";
		public const string SHX_RomanS = "RomanS";
		public const string SHX_RomanT = "RomanT";
		public const string SHX_ScriptC = "ScriptC";
		public const string SHX_ScriptS = "ScriptS";
		public const string SHX_Syastro = "Syastro";
		public const string SHX_Symap = "Symap";
		public const string SHX_Symath = "Symath";
		public const string SHX_Symeteo = "Symeteo";
		public const string SHX_Symusic = "Symusic";
		public const string SHX_times = "times";
		public const string SHX_txt = "txt";

		public const string SHX_AMGDT = "AMGDT";

		/// <summary>
		/// Initialised once with the class. A repeated key would make Add throw during type
		/// initialisation and break every use of CadTextStyle. The ACAD_ names declared further
		/// down can be used here because they are compile-time constants.
		/// </summary>
		private static readonly Dictionary<string, bool> _cadTextStyleDict = new Dictionary<string, bool>()
		{
			// SHX
			{ SHX_AMGDT, true },
			{ SHX_Complex, true },
			{ SHX_GothicE, true },
			{ SHX_GothicG, true },
			{ SHX_GothicI, true },
			{ SHX_GreekC, true },
			{ SHX_GreekS, true },
			{ SHX_ISOCP, true },
			{ SHX_ISOCP2, true },
			{ SHX_ISOCPEUR, true },
			{ SHX_ISOCP3, true },
			{ SHX_ISOCT, true },
			{ SHX_ISOCT2, true },
			{ SHX_ISOCT3, true },
			{ SHX_Italic, true },
			{ SHX_ItalicC, true },
			{ SHX_ItalicT, true },
			{ SHX_Monotxt, true },
			{ SHX_RomanC, true },
			{ SHX_RomanD, true },
			{ SHX_RomanS, true },
			{ SHX_RomanT, true },
			{ SHX_ScriptC, true },
			{ SHX_ScriptS, true },
			{ SHX_Syastro, true },
			{ SHX_Symap, true },
			{ SHX_Symath, true },
			{ SHX_Symeteo, true },
			{ SHX_Symusic, true },
			{ SHX_times, true },
			{ SHX_txt, true },

			// TTF
			{ ACAD_aehalf, false },
			{ ACAD_amgdtans, false },
			{ ACAD_bold, false },
			{ ACAD_Cdm, false },
			{ ACAD_CDM_NC, false },
			{ ACAD_dim, false },
			{ ACAD_exthalf2, false },
			{ ACAD_extslim2, false },
			{ ACAD_g12f13, false },
			{ ACAD_g13f12d, false },
			{ ACAD_g13f12w, false },
			{ ACAD_gbeitc, false },
			{ ACAD_gbenor, false },
			{ ACAD_GENISO, false },
			{ ACAD_geniso12, false },
			{ ACAD_hand1, false },
			{ ACAD_iges1001, false },
			{ ACAD_iges1002, false },
			{ ACAD_iges1003, false },
			{ ACAD_ISO, false },
			{ ACAD_ITALIC8, false },
			{ ACAD_MONOTXT8, false },
			{ ACAD_SIMPLEX8, false },
			{ ACAD_timesout, false },
		};
		#endregion

		/// <summary>
		/// Holds the same string as STANDARD_STYLE_FONT.
		/// </summary>
		public const string STUDIO_STANDRAD_FONT = "ISOCPEUR";
		public const string ACAD_aehalf = "aehalf";
		public const string ACAD_amgdtans = "amgdtans";
		public const string ACAD_bold = "bold";
		public const string ACAD_Cdm = "Cdm";
		public const string ACAD_CDM_NC = "CDM_NC";
		public const string ACAD_dim = "dim";
		public const string ACAD_exthalf2 = "exthalf2";
		public const string ACAD_extslim2 = "extslim2";
		public const string ACAD_g12f13 = "g12f13";
		public const string ACAD_g13f12d = "g13f12d";
		public const string ACAD_g13f12w = "g13f12w";
		public const string ACAD_gbeitc = "gbeitc";
		public const string ACAD_gbenor = "gbenor";
		public const string ACAD_GENISO = "GENISO";
		public const string ACAD_geniso12 = "geniso12";
		public const string ACAD_hand1 = "hand1";
		public const string ACAD_iges1001 = "iges1001";
		public const string ACAD_iges1002 = "iges1002";
		public const string ACAD_iges1003 = "iges1003";
		public const string ACAD_ISO = "ISO";
		public const string ACAD_ITALIC8 = "ITALIC8";
		public const string ACAD_MONOTXT8 = "MONOTXT8";
		public const string ACAD_SIMPLEX8 = "SIMPLEX8";
		public const string ACAD_timesout = "timesout";
	}
}
