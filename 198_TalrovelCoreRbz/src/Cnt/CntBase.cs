/*
 * Shared base for the Cnt model types. It holds a common coordinate tolerance, the shaft layer
 * name and the formats for debug drawing, and it requires each subclass to draw itself for
 * debugging.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;


namespace Talrovel.Core.Rbz.Cnt
{
    public abstract class CntBase
    {

        #region static fields

        public static double Tolerance = 0.001;

        /// <summary>
        /// Built once from Tolerance when the type is initialized, so assigning Tolerance later
        /// does not change this value.
        /// </summary>
        public static readonly Teigha.Geometry.Tolerance PointTolerance = new(Tolerance, Tolerance);
        public static readonly string SchachtLayer = "DEND_A_Schacht";

        public static CadFormat DebugVisualizeFormat = new(CadColors.Cyan, CadLineTypes.Continuous, CadLineWeights.LW_35);
        public static CadFormat DebugVisualizeTextFormat = new(CadColors.WhiteBlack, CadLineTypes.Continuous, CadLineWeights.LW_35);   
        #endregion

        public abstract void DebugVisualize();

        /// <summary>
        /// Draws a circle of radius 0.05 at the point on the temporary layer, red unless a color is
        /// given, and regenerates the view at once.
        /// </summary>
        public static void DebugVisualizePoint(Teigha.Geometry.Point3d point, CadColor color = null)
        {
            if (color == null)
                color = CadColors.Red;

            CadCircle circle = new CadCircle(point, 0.05)
            { 
                Format = new CadFormat(color, CadLineTypes.Continuous, CadLineWeights.LW_15), 
                LayerID = "TalrovelTemporaryLayerId"
            };

            CadApiDebug.Drawing.CadObjects.Add(circle, true);
            CadApiDebug.CadEditor.Regenerate();
        }
    }
}
