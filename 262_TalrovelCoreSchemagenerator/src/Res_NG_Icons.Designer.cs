/*
 * Added: the strongly typed access to Res_NG_Icons (written like Res_HZ_Icons beside it; the first commit
 * holds neither this class nor its images, see Resources/Res_NG_Icons.resx).
 */
using System.Resources;

namespace Talrovel.Core.Schemagenerator
{
    internal static class Res_NG_Icons
    {
        static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Talrovel.Core.Schemagenerator.Res_NG_Icons", typeof(Res_NG_Icons).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon NG00_Ventil => (System.Drawing.Icon)ResourceManager.GetObject("NG00_Ventil", null);
        internal static System.Drawing.Icon NG02_GasHerdH => (System.Drawing.Icon)ResourceManager.GetObject("NG02_GasHerdH", null);
        internal static System.Drawing.Icon NG03_GasHeizHerdHH => (System.Drawing.Icon)ResourceManager.GetObject("NG03_GasHeizHerdHH", null);
        internal static System.Drawing.Icon NG04_GasKuehlSchrank => (System.Drawing.Icon)ResourceManager.GetObject("NG04_GasKuehlSchrank", null);
        internal static System.Drawing.Icon NG05_GasSteckdose => (System.Drawing.Icon)ResourceManager.GetObject("NG05_GasSteckdose", null);
        internal static System.Drawing.Icon NG06_DurchlaufWasserheizer => (System.Drawing.Icon)ResourceManager.GetObject("NG06_DurchlaufWasserheizer", null);
        internal static System.Drawing.Icon NG07_UmlaufWasserheizerUWH => (System.Drawing.Icon)ResourceManager.GetObject("NG07_UmlaufWasserheizerUWH", null);
        internal static System.Drawing.Icon NG08_VorratsWasserheizerVWH => (System.Drawing.Icon)ResourceManager.GetObject("NG08_VorratsWasserheizerVWH", null);
        internal static System.Drawing.Icon NG09_KombiWasserheizer => (System.Drawing.Icon)ResourceManager.GetObject("NG09_KombiWasserheizer", null);
        internal static System.Drawing.Icon NG10_GasRaumheizerRH => (System.Drawing.Icon)ResourceManager.GetObject("NG10_GasRaumheizerRH", null);
        internal static System.Drawing.Icon NG11_AussenwandGasRaumheizer => (System.Drawing.Icon)ResourceManager.GetObject("NG11_AussenwandGasRaumheizer", null);
        internal static System.Drawing.Icon NG12_Heizkessel => (System.Drawing.Icon)ResourceManager.GetObject("NG12_Heizkessel", null);
        internal static System.Drawing.Icon NG13_GasTherme => (System.Drawing.Icon)ResourceManager.GetObject("NG13_GasTherme", null);
        internal static System.Drawing.Icon NG_AngleLeft => (System.Drawing.Icon)ResourceManager.GetObject("NG_AngleLeft", null);
        internal static System.Drawing.Icon NG_AngleLeftMOD => (System.Drawing.Icon)ResourceManager.GetObject("NG_AngleLeftMOD", null);
        internal static System.Drawing.Icon NG_AngleRight => (System.Drawing.Icon)ResourceManager.GetObject("NG_AngleRight", null);
        internal static System.Drawing.Icon NG_AngleRightMOD => (System.Drawing.Icon)ResourceManager.GetObject("NG_AngleRightMOD", null);
        internal static System.Drawing.Icon NG_AngleUnknownDir => (System.Drawing.Icon)ResourceManager.GetObject("NG_AngleUnknownDir", null);
        internal static System.Drawing.Icon NG_AngleUserLeft => (System.Drawing.Icon)ResourceManager.GetObject("NG_AngleUserLeft", null);
        internal static System.Drawing.Icon NG_AngleUserRight => (System.Drawing.Icon)ResourceManager.GetObject("NG_AngleUserRight", null);
        internal static System.Drawing.Icon NG_Clear => (System.Drawing.Icon)ResourceManager.GetObject("NG_Clear", null);
        internal static System.Drawing.Icon NG_Empty => (System.Drawing.Icon)ResourceManager.GetObject("NG_Empty", null);
        internal static System.Drawing.Icon NG_Error => (System.Drawing.Icon)ResourceManager.GetObject("NG_Error", null);
        internal static System.Drawing.Icon NG_Filler => (System.Drawing.Icon)ResourceManager.GetObject("NG_Filler", null);
        internal static System.Drawing.Icon NG_FillerMOD => (System.Drawing.Icon)ResourceManager.GetObject("NG_FillerMOD", null);
        internal static System.Drawing.Icon NG_FillerVert => (System.Drawing.Icon)ResourceManager.GetObject("NG_FillerVert", null);
        internal static System.Drawing.Icon NG_FillerVertMOD => (System.Drawing.Icon)ResourceManager.GetObject("NG_FillerVertMOD", null);
        internal static System.Drawing.Icon NG_Knot_Auto => (System.Drawing.Icon)ResourceManager.GetObject("NG_Knot_Auto", null);
        internal static System.Drawing.Icon NG_Knot_AutoMOD => (System.Drawing.Icon)ResourceManager.GetObject("NG_Knot_AutoMOD", null);
        internal static System.Drawing.Icon NG_Knot_Auto_Left => (System.Drawing.Icon)ResourceManager.GetObject("NG_Knot_Auto_Left", null);
        internal static System.Drawing.Icon NG_Knot_Auto_LeftMOD => (System.Drawing.Icon)ResourceManager.GetObject("NG_Knot_Auto_LeftMOD", null);
        internal static System.Drawing.Icon NG_Knot_User => (System.Drawing.Icon)ResourceManager.GetObject("NG_Knot_User", null);
        internal static System.Drawing.Icon NG_Pipe => (System.Drawing.Icon)ResourceManager.GetObject("NG_Pipe", null);
        internal static System.Drawing.Icon NG_PipeMOD => (System.Drawing.Icon)ResourceManager.GetObject("NG_PipeMOD", null);
        internal static System.Drawing.Icon NG_PipeVert => (System.Drawing.Icon)ResourceManager.GetObject("NG_PipeVert", null);
        internal static System.Drawing.Icon NG_PipeVertMOD => (System.Drawing.Icon)ResourceManager.GetObject("NG_PipeVertMOD", null);
        internal static System.Drawing.Icon NG_Strand_Fill => (System.Drawing.Icon)ResourceManager.GetObject("NG_Strand_Fill", null);
        internal static System.Drawing.Icon NG_Strand_Mid => (System.Drawing.Icon)ResourceManager.GetObject("NG_Strand_Mid", null);
        internal static System.Drawing.Icon NG__BEGIN => (System.Drawing.Icon)ResourceManager.GetObject("NG__BEGIN", null);
    }
}
