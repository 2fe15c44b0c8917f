namespace Talrovel.Core.Schemagenerator {
    using System.Globalization;
    using System.Resources;
    using System.Reflection;
    using System.Drawing;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    // Dies stellt eine stark typisierte Ressourcenklasse dar, die unter anderem
    // zum Nachschlagen lokalisierter Zeichenfolgen verwendet wird.
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [DebuggerNonUserCode]
    internal class Res_AW_Icons {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Res_AW_Icons() {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("Talrovel.Core.Schemagenerator.Res_AW_Icons", typeof(Res_AW_Icons).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Icon AW__BEGIN {
            get {
                object obj = ResourceManager.GetObject("AW__BEGIN", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_AngleLeft {
            get {
                object obj = ResourceManager.GetObject("AW_AngleLeft", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_AngleLeftMOD {
            get {
                object obj = ResourceManager.GetObject("AW_AngleLeftMOD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_AngleRight {
            get {
                object obj = ResourceManager.GetObject("AW_AngleRight", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_AngleRightMOD {
            get {
                object obj = ResourceManager.GetObject("AW_AngleRightMOD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_AngleUnknownDir {
            get {
                object obj = ResourceManager.GetObject("AW_AngleUnknownDir", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_AngleUserLeft {
            get {
                object obj = ResourceManager.GetObject("AW_AngleUserLeft", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_AngleUserRight {
            get {
                object obj = ResourceManager.GetObject("AW_AngleUserRight", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_Clear {
            get {
                object obj = ResourceManager.GetObject("AW_Clear", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_Empty {
            get {
                object obj = ResourceManager.GetObject("AW_Empty", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_Error {
            get {
                object obj = ResourceManager.GetObject("AW_Error", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_Filler {
            get {
                object obj = ResourceManager.GetObject("AW_Filler", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_FillerMOD {
            get {
                object obj = ResourceManager.GetObject("AW_FillerMOD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_FillerVert {
            get {
                object obj = ResourceManager.GetObject("AW_FillerVert", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_FillerVertMOD {
            get {
                object obj = ResourceManager.GetObject("AW_FillerVertMOD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_Knot_Auto {
            get {
                object obj = ResourceManager.GetObject("AW_Knot_Auto", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_Knot_Auto_Left {
            get {
                object obj = ResourceManager.GetObject("AW_Knot_Auto_Left", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_Knot_Auto_LeftMOD {
            get {
                object obj = ResourceManager.GetObject("AW_Knot_Auto_LeftMOD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_Knot_AutoMOD {
            get {
                object obj = ResourceManager.GetObject("AW_Knot_AutoMOD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_Knot_User {
            get {
                object obj = ResourceManager.GetObject("AW_Knot_User", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_Pipe {
            get {
                object obj = ResourceManager.GetObject("AW_Pipe", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_PipeMOD {
            get {
                object obj = ResourceManager.GetObject("AW_PipeMOD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_PipeVert {
            get {
                object obj = ResourceManager.GetObject("AW_PipeVert", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_PipeVertMOD {
            get {
                object obj = ResourceManager.GetObject("AW_PipeVertMOD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_Strand_Fill {
            get {
                object obj = ResourceManager.GetObject("AW_Strand_Fill", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW_Strand_Mid {
            get {
                object obj = ResourceManager.GetObject("AW_Strand_Mid", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW00_Ventil {
            get {
                object obj = ResourceManager.GetObject("AW00_Ventil", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW01_Waschtisch {
            get {
                object obj = ResourceManager.GetObject("AW01_Waschtisch", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW02_WaschtischWand {
            get {
                object obj = ResourceManager.GetObject("AW02_WaschtischWand", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW03_WCOben {
            get {
                object obj = ResourceManager.GetObject("AW03_WCOben", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW03a_WCNeben {
            get {
                object obj = ResourceManager.GetObject("AW03a_WCNeben", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW03b_WCVorneD {
            get {
                object obj = ResourceManager.GetObject("AW03b_WCVorneD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW04_StandWCSpuelkasten {
            get {
                object obj = ResourceManager.GetObject("AW04_StandWCSpuelkasten", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW05_StandWCDruckSpueler {
            get {
                object obj = ResourceManager.GetObject("AW05_StandWCDruckSpueler", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW06_DruckWC {
            get {
                object obj = ResourceManager.GetObject("AW06_DruckWC", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW07_SpuelWC {
            get {
                object obj = ResourceManager.GetObject("AW07_SpuelWC", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW08_Dusche {
            get {
                object obj = ResourceManager.GetObject("AW08_Dusche", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW09_UPDusche {
            get {
                object obj = ResourceManager.GetObject("AW09_UPDusche", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW10_BadBrause {
            get {
                object obj = ResourceManager.GetObject("AW10_BadBrause", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW11_UPBadBrause {
            get {
                object obj = ResourceManager.GetObject("AW11_UPBadBrause", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW12_UPReihenDusche {
            get {
                object obj = ResourceManager.GetObject("AW12_UPReihenDusche", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW13_Spuele {
            get {
                object obj = ResourceManager.GetObject("AW13_Spuele", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW14_Spuele_mit_Wandarmatur {
            get {
                object obj = ResourceManager.GetObject("AW14_Spuele_mit_Wandarmatur", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW15_KombiSpuele {
            get {
                object obj = ResourceManager.GetObject("AW15_KombiSpuele", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW16_KombiSpuele_mit_Wandarmatur {
            get {
                object obj = ResourceManager.GetObject("AW16_KombiSpuele_mit_Wandarmatur", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW17_Reihenwaschanlage {
            get {
                object obj = ResourceManager.GetObject("AW17_Reihenwaschanlage", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW18_Spuelmaschine {
            get {
                object obj = ResourceManager.GetObject("AW18_Spuelmaschine", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW19_Waschmaschine {
            get {
                object obj = ResourceManager.GetObject("AW19_Waschmaschine", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW20_KochendWassergeraet {
            get {
                object obj = ResourceManager.GetObject("AW20_KochendWassergeraet", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW21_Urinal_mit_Radar {
            get {
                object obj = ResourceManager.GetObject("AW21_Urinal_mit_Radar", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW22_Urinal_mit_Druckspueler {
            get {
                object obj = ResourceManager.GetObject("AW22_Urinal_mit_Druckspueler", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW23_Bidet {
            get {
                object obj = ResourceManager.GetObject("AW23_Bidet", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW24_BodenAblauf_durchflossen {
            get {
                object obj = ResourceManager.GetObject("AW24_BodenAblauf_durchflossen", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW25_VerbraucherBelueftet {
            get {
                object obj = ResourceManager.GetObject("AW25_VerbraucherBelueftet", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW26_Auslaufventil {
            get {
                object obj = ResourceManager.GetObject("AW26_Auslaufventil", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW27_Anschlussteil {
            get {
                object obj = ResourceManager.GetObject("AW27_Anschlussteil", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW28_EinzelArmatur {
            get {
                object obj = ResourceManager.GetObject("AW28_EinzelArmatur", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW29_MischArmatur {
            get {
                object obj = ResourceManager.GetObject("AW29_MischArmatur", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW30_Ausgussbecken {
            get {
                object obj = ResourceManager.GetObject("AW30_Ausgussbecken", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW31_MReihenDusche {
            get {
                object obj = ResourceManager.GetObject("AW31_MReihenDusche", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW32_NotDusche {
            get {
                object obj = ResourceManager.GetObject("AW32_NotDusche", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW33_Fusswaschbecken {
            get {
                object obj = ResourceManager.GetObject("AW33_Fusswaschbecken", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW34_Pflegekombi_Rein_Desin {
            get {
                object obj = ResourceManager.GetObject("AW34_Pflegekombi_Rein_Desin", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW35_Pflegekombi_Waschmaschine {
            get {
                object obj = ResourceManager.GetObject("AW35_Pflegekombi_Waschmaschine", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW36_Instrumentenspueltisch {
            get {
                object obj = ResourceManager.GetObject("AW36_Instrumentenspueltisch", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW37_Armbadeplatz {
            get {
                object obj = ResourceManager.GetObject("AW37_Armbadeplatz", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW38_Hubbadewanne {
            get {
                object obj = ResourceManager.GetObject("AW38_Hubbadewanne", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW39_Sitzbadewanne {
            get {
                object obj = ResourceManager.GetObject("AW39_Sitzbadewanne", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW40_Medizinische_Badewanne {
            get {
                object obj = ResourceManager.GetObject("AW40_Medizinische_Badewanne", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW41_Dusche_gefliest {
            get {
                object obj = ResourceManager.GetObject("AW41_Dusche_gefliest", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW42_Gipsbeckenanlage {
            get {
                object obj = ResourceManager.GetObject("AW42_Gipsbeckenanlage", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW43_SpuelEinheit {
            get {
                object obj = ResourceManager.GetObject("AW43_SpuelEinheit", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW44_SpuelVentil {
            get {
                object obj = ResourceManager.GetObject("AW44_SpuelVentil", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon AW45_SpuelVentilmitBegr {
            get {
                object obj = ResourceManager.GetObject("AW45_SpuelVentilmitBegr", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
