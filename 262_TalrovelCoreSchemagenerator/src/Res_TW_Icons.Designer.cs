/*
 * Added: the strongly typed access to Res_TW_Icons (written like Res_HZ_Icons beside it; the first commit
 * holds neither this class nor its images, see Resources/Res_TW_Icons.resx).
 */
using System.Resources;

namespace Talrovel.Core.Schemagenerator
{
    internal static class Res_TW_Icons
    {
        static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Talrovel.Core.Schemagenerator.Res_TW_Icons", typeof(Res_TW_Icons).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon TW00_Ventil => (System.Drawing.Icon)ResourceManager.GetObject("TW00_Ventil", null);
        internal static System.Drawing.Icon TW01_Waschtisch => (System.Drawing.Icon)ResourceManager.GetObject("TW01_Waschtisch", null);
        internal static System.Drawing.Icon TW02_WaschtischWand => (System.Drawing.Icon)ResourceManager.GetObject("TW02_WaschtischWand", null);
        internal static System.Drawing.Icon TW03_WCOben => (System.Drawing.Icon)ResourceManager.GetObject("TW03_WCOben", null);
        internal static System.Drawing.Icon TW03a_WCNeben => (System.Drawing.Icon)ResourceManager.GetObject("TW03a_WCNeben", null);
        internal static System.Drawing.Icon TW04_StandWCSpuelkasten => (System.Drawing.Icon)ResourceManager.GetObject("TW04_StandWCSpuelkasten", null);
        internal static System.Drawing.Icon TW05_StandWCDruckSpueler => (System.Drawing.Icon)ResourceManager.GetObject("TW05_StandWCDruckSpueler", null);
        internal static System.Drawing.Icon TW06_DruckWC => (System.Drawing.Icon)ResourceManager.GetObject("TW06_DruckWC", null);
        internal static System.Drawing.Icon TW07_SpuelWC => (System.Drawing.Icon)ResourceManager.GetObject("TW07_SpuelWC", null);
        internal static System.Drawing.Icon TW08_Dusche => (System.Drawing.Icon)ResourceManager.GetObject("TW08_Dusche", null);
        internal static System.Drawing.Icon TW09_UPDusche => (System.Drawing.Icon)ResourceManager.GetObject("TW09_UPDusche", null);
        internal static System.Drawing.Icon TW10_BadBrause => (System.Drawing.Icon)ResourceManager.GetObject("TW10_BadBrause", null);
        internal static System.Drawing.Icon TW11_UPBadBrause => (System.Drawing.Icon)ResourceManager.GetObject("TW11_UPBadBrause", null);
        internal static System.Drawing.Icon TW12_UPReihenDusche => (System.Drawing.Icon)ResourceManager.GetObject("TW12_UPReihenDusche", null);
        internal static System.Drawing.Icon TW13_Spuele => (System.Drawing.Icon)ResourceManager.GetObject("TW13_Spuele", null);
        internal static System.Drawing.Icon TW14_Spuele_mit_Wandarmatur => (System.Drawing.Icon)ResourceManager.GetObject("TW14_Spuele_mit_Wandarmatur", null);
        internal static System.Drawing.Icon TW15_KombiSpuele => (System.Drawing.Icon)ResourceManager.GetObject("TW15_KombiSpuele", null);
        internal static System.Drawing.Icon TW17_Reihenwaschanlage => (System.Drawing.Icon)ResourceManager.GetObject("TW17_Reihenwaschanlage", null);
        internal static System.Drawing.Icon TW18_Spuelmaschine => (System.Drawing.Icon)ResourceManager.GetObject("TW18_Spuelmaschine", null);
        internal static System.Drawing.Icon TW19_Waschmaschine => (System.Drawing.Icon)ResourceManager.GetObject("TW19_Waschmaschine", null);
        internal static System.Drawing.Icon TW20_KochendWassergeraet => (System.Drawing.Icon)ResourceManager.GetObject("TW20_KochendWassergeraet", null);
        internal static System.Drawing.Icon TW21_Urinal_mit_Radar => (System.Drawing.Icon)ResourceManager.GetObject("TW21_Urinal_mit_Radar", null);
        internal static System.Drawing.Icon TW22_Urinal_mit_Druckspueler => (System.Drawing.Icon)ResourceManager.GetObject("TW22_Urinal_mit_Druckspueler", null);
        internal static System.Drawing.Icon TW23_Bidet => (System.Drawing.Icon)ResourceManager.GetObject("TW23_Bidet", null);
        internal static System.Drawing.Icon TW24_BodenAblauf_durchflossen => (System.Drawing.Icon)ResourceManager.GetObject("TW24_BodenAblauf_durchflossen", null);
        internal static System.Drawing.Icon TW25_VerbraucherBelueftet => (System.Drawing.Icon)ResourceManager.GetObject("TW25_VerbraucherBelueftet", null);
        internal static System.Drawing.Icon TW26_Auslaufventil => (System.Drawing.Icon)ResourceManager.GetObject("TW26_Auslaufventil", null);
        internal static System.Drawing.Icon TW28_EinzelArmatur => (System.Drawing.Icon)ResourceManager.GetObject("TW28_EinzelArmatur", null);
        internal static System.Drawing.Icon TW29_MischArmatur => (System.Drawing.Icon)ResourceManager.GetObject("TW29_MischArmatur", null);
        internal static System.Drawing.Icon TW30_Ausgussbecken => (System.Drawing.Icon)ResourceManager.GetObject("TW30_Ausgussbecken", null);
        internal static System.Drawing.Icon TW31_MReihenDusche => (System.Drawing.Icon)ResourceManager.GetObject("TW31_MReihenDusche", null);
        internal static System.Drawing.Icon TW32_NotDusche => (System.Drawing.Icon)ResourceManager.GetObject("TW32_NotDusche", null);
        internal static System.Drawing.Icon TW33_Fusswaschbecken => (System.Drawing.Icon)ResourceManager.GetObject("TW33_Fusswaschbecken", null);
        internal static System.Drawing.Icon TW34_Pflegekombi_Rein_Desin => (System.Drawing.Icon)ResourceManager.GetObject("TW34_Pflegekombi_Rein_Desin", null);
        internal static System.Drawing.Icon TW35_Pflegekombi_Waschmaschine => (System.Drawing.Icon)ResourceManager.GetObject("TW35_Pflegekombi_Waschmaschine", null);
        internal static System.Drawing.Icon TW36_Instrumentenspueltisch => (System.Drawing.Icon)ResourceManager.GetObject("TW36_Instrumentenspueltisch", null);
        internal static System.Drawing.Icon TW37_Armbadeplatz => (System.Drawing.Icon)ResourceManager.GetObject("TW37_Armbadeplatz", null);
        internal static System.Drawing.Icon TW38_Hubbadewanne => (System.Drawing.Icon)ResourceManager.GetObject("TW38_Hubbadewanne", null);
        internal static System.Drawing.Icon TW39_Sitzbadewanne => (System.Drawing.Icon)ResourceManager.GetObject("TW39_Sitzbadewanne", null);
        internal static System.Drawing.Icon TW40_Medizinische_Badewanne => (System.Drawing.Icon)ResourceManager.GetObject("TW40_Medizinische_Badewanne", null);
        internal static System.Drawing.Icon TW41_Dusche_gefliest => (System.Drawing.Icon)ResourceManager.GetObject("TW41_Dusche_gefliest", null);
        internal static System.Drawing.Icon TW42_Gipsbeckenanlage => (System.Drawing.Icon)ResourceManager.GetObject("TW42_Gipsbeckenanlage", null);
        internal static System.Drawing.Icon TW44_SpuelVentilmitBegr => (System.Drawing.Icon)ResourceManager.GetObject("TW44_SpuelVentilmitBegr", null);
        internal static System.Drawing.Icon TW45_SpuelEinheit => (System.Drawing.Icon)ResourceManager.GetObject("TW45_SpuelEinheit", null);
        internal static System.Drawing.Icon TW_AngleLeft => (System.Drawing.Icon)ResourceManager.GetObject("TW_AngleLeft", null);
        internal static System.Drawing.Icon TW_AngleLeftMOD => (System.Drawing.Icon)ResourceManager.GetObject("TW_AngleLeftMOD", null);
        internal static System.Drawing.Icon TW_AngleRight => (System.Drawing.Icon)ResourceManager.GetObject("TW_AngleRight", null);
        internal static System.Drawing.Icon TW_AngleRightMOD => (System.Drawing.Icon)ResourceManager.GetObject("TW_AngleRightMOD", null);
        internal static System.Drawing.Icon TW_AngleUnknownDir => (System.Drawing.Icon)ResourceManager.GetObject("TW_AngleUnknownDir", null);
        internal static System.Drawing.Icon TW_AngleUserRight => (System.Drawing.Icon)ResourceManager.GetObject("TW_AngleUserRight", null);
        internal static System.Drawing.Icon TW_Clear => (System.Drawing.Icon)ResourceManager.GetObject("TW_Clear", null);
        internal static System.Drawing.Icon TW_Empty => (System.Drawing.Icon)ResourceManager.GetObject("TW_Empty", null);
        internal static System.Drawing.Icon TW_Error => (System.Drawing.Icon)ResourceManager.GetObject("TW_Error", null);
        internal static System.Drawing.Icon TW_Filler => (System.Drawing.Icon)ResourceManager.GetObject("TW_Filler", null);
        internal static System.Drawing.Icon TW_FillerVert => (System.Drawing.Icon)ResourceManager.GetObject("TW_FillerVert", null);
        internal static System.Drawing.Icon TW_FillerVertMOD => (System.Drawing.Icon)ResourceManager.GetObject("TW_FillerVertMOD", null);
        internal static System.Drawing.Icon TW_Knot_Auto => (System.Drawing.Icon)ResourceManager.GetObject("TW_Knot_Auto", null);
        internal static System.Drawing.Icon TW_Knot_AutoMOD => (System.Drawing.Icon)ResourceManager.GetObject("TW_Knot_AutoMOD", null);
        internal static System.Drawing.Icon TW_Knot_Auto_Left => (System.Drawing.Icon)ResourceManager.GetObject("TW_Knot_Auto_Left", null);
        internal static System.Drawing.Icon TW_Knot_Auto_LeftMOD => (System.Drawing.Icon)ResourceManager.GetObject("TW_Knot_Auto_LeftMOD", null);
        internal static System.Drawing.Icon TW_Knot_User => (System.Drawing.Icon)ResourceManager.GetObject("TW_Knot_User", null);
        internal static System.Drawing.Icon TW_Pipe => (System.Drawing.Icon)ResourceManager.GetObject("TW_Pipe", null);
        internal static System.Drawing.Icon TW_PipeMOD => (System.Drawing.Icon)ResourceManager.GetObject("TW_PipeMOD", null);
        internal static System.Drawing.Icon TW_PipeVert => (System.Drawing.Icon)ResourceManager.GetObject("TW_PipeVert", null);
        internal static System.Drawing.Icon TW_PipeVertMOD => (System.Drawing.Icon)ResourceManager.GetObject("TW_PipeVertMOD", null);
        internal static System.Drawing.Icon TW_Strand_Fill => (System.Drawing.Icon)ResourceManager.GetObject("TW_Strand_Fill", null);
        internal static System.Drawing.Icon TW_Strand_Mid => (System.Drawing.Icon)ResourceManager.GetObject("TW_Strand_Mid", null);
        internal static System.Drawing.Icon TW__BEGIN => (System.Drawing.Icon)ResourceManager.GetObject("TW__BEGIN", null);
    }
}
