/*
 * Describes a named text style with a font and a height, and uses a fixed table of known font
 * names to classify them as SHX (true) or other Autodesk fonts (false). Assigning FontName
 * rewrites a name marked false into a path under a fixed font-folder prefix with a .ttf extension.
 * SHX names and unknown names are kept as given. IsShxFont looks the stored name up in the same
 * table. CadText calls IsShxFont when estimating its bounding box, and calls
 * CreateDefaultTextStyles when it is built without a style.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
   public class CadTextStyle
    {
        public const string STANDARD_STYLE_ID = "DEND_TEXT";
        public const string STANDARD_STYLE_FONT = "Arial";

        /// <summary>
        /// Lookups use the default case-sensitive comparer, so "romans" is not found although
        /// "RomanS" is. The keys are compile-time constants, so referring to them before their
        /// declarations below is valid.
        /// </summary>
        private static readonly Dictionary<String,bool> _cadTextStyleDict
            = new Dictionary<string, bool>
                  {
                      {SHX_AMGDT,true},
                  {SHX_Complex, true},
                  {SHX_GothicE,true},
                  {SHX_GothicG,true},
                  {SHX_GothicI,true},
                  {SHX_GreekC,true},
                  {SHX_GreekS,true},
                  {SHX_ISOCP,true},
                  {SHX_ISOCP2,true},
                  {SHX_ISOCP3,true},
                  {SHX_ISOCT,true},
                  {SHX_ISOCT2,true},
                  {SHX_ISOCT3,true},
                  {SHX_Italic,true},
                  {SHX_ItalicC,true},
                  {SHX_ItalicT,true},
                  {SHX_Monotxt,true},
                  {SHX_RomanC,true},
                  {SHX_RomanD,true},
                  {SHX_RomanS,true},
                  {SHX_RomanT,true},
                  {SHX_ScriptC,true},
                  {SHX_ScriptS,true},
                  {SHX_Syastro,true},
                  {SHX_Symap,true},
                  {SHX_Symath,true},
                  {SHX_Symeteo,true},
                  {SHX_Symusic,true},
                  {SHX_times,true},
                  {SHX_txt,true},

                  {ACAD_aehalf,false},
                  {ACAD_amgdtans,false},
                  {ACAD_bold,false},
                  {ACAD_Cdm,false},
                  {ACAD_CDM_NC,false},
                  {ACAD_dim,false},
                  {ACAD_exthalf2,false},
                  {ACAD_extslim2,false},
                  {ACAD_g12f13,false},
                  {ACAD_g13f12d,false},
                  {ACAD_g13f12w,false},
                  {ACAD_gbeitc,false},
                  {ACAD_gbenor,false},
                  {ACAD_GENISO,false},
                  {ACAD_geniso12,false},
                  {ACAD_hand1,false},
                  {ACAD_iges1001,false},
                  {ACAD_iges1002,false},
                  {ACAD_iges1003,false},
                  {ACAD_ISO,false},
                  {ACAD_ITALIC8,false},
                  {ACAD_MONOTXT8,false},
                  {ACAD_SIMPLEX8,false},
                  {ACAD_timesout,false} 
                  };

// SHX Fonts. In local file system look at c:Program Files\Autodesk\Autocad2012\Fonts
// true: SHX font. False: TrueType or other font

        public const string SHX_AMGDT = "AMGDT";   
        public const string SHX_Complex = "Complex";   
        public const string SHX_GothicE = "GothicE";   
        public const string SHX_GothicG = "GothicG";   
        public const string SHX_GothicI = "GothicI";   
        public const string SHX_GreekC = "GreekC";   
        public const string SHX_GreekS = "GreekS";   
        public const string SHX_ISOCP = "ISOCP";   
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


// TrueType Fonts
        public const string STUDIO_STANDRAD_FONT = "Arial";   

        

// SHX AND other fonts ( non-SHX, from Autodesk)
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

        private string _fontName;
        private double _height;
        private string _styleID;

        public string FontName
        {
            get { return _fontName; }
            // A null value throws in ContainsKey. Example: "bold" (false in the table) is stored
            // as the prefix, then "\Font\bold.ttf". "RomanS" and an unknown name such as "Arial"
            // are stored unchanged.
            set
            {
                // bei EmbeddedResources auch Pfad setzen, sonst wird auf Autocad-Font-Ordner gesucht
                if (_cadTextStyleDict.ContainsKey(value) && _cadTextStyleDict[value] == false)
                { // Embedded Resources
                    _fontName = "[Studio_Verzeichnis?]\\Font\\" + value + ".ttf";
                }
                else
                { // Autocad EPS-file, no Studio Font
                    _fontName = value;
                }

            }
        }
        public double Height { get { return _height; } set { _height = value; } }


        public string StyleID { get { return _styleID; } set { _styleID = value; } }


        /// <summary>
        /// Returns a new instance on every call. Arial is not in the table, so it is stored
        /// unchanged and does not count as SHX.
        /// </summary>
        public static CadTextStyle CreateDefaultTextStyles()
        {
            return new CadTextStyle(STANDARD_STYLE_ID, STANDARD_STYLE_FONT);            
        }

        /// <summary>
        /// Leaves FontName null, so IsShxFont returns false.
        /// </summary>
        public CadTextStyle()
        {            
        }

        public CadTextStyle(string styleID, string fontName )
        {
            // FontName is assigned through its property so that the path rewriting applies.
            StyleID = styleID;
            FontName = fontName;
        }

        public bool IsShxFont()
        {
            // For false-marked fonts the stored name is already the rewritten path, which is not a
            // key. The result is therefore true only for SHX names, and false for a null or
            // unknown name.
            if (_fontName != null && _cadTextStyleDict.ContainsKey(_fontName))
                return _cadTextStyleDict[_fontName];
            else
                return false;
        }
    }
}
