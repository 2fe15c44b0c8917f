/*
 * A raster object drawn as an angle fitting. It keeps its image subtype and uses it for the
 * preview bitmap and for the symbol name in the export line.
 */
using System;
using System.Drawing;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// a q_rasterobj angle
	/// </summary>
	public class Q_RasterObj_Angle:Q_RasterObj_Base
	{
		private ImageSubType m_imgSubType=new ImageSubType();

		public Q_RasterObj_Angle(ImageSubType subType, Medium medium, int mediumIndex, Angle angle, bool bfixedHorz, bool bfixedVert, string strHelp, Quader_Base parent):base(medium, mediumIndex, angle, bfixedHorz, bfixedVert, strHelp, parent)
		{
			m_imgSubType=subType;
		}

		public override Bitmap GetPreviewImage()
		{
			return MyGlobals.g_PreviewImage[(int)m_imgSubType].getBitmap(m_angle);
		}

		public override string getTalrovelExportSymbolText(int X, int Y)
		{
            string strSymbol = getCPWSymbolName();

            // The older export format has only five fields. The newer one goes through
            // generateNewExportString, which can add section data.
            if (!MyGlobals.g_newExportVersion)
            {
                return strSymbol + ";" + X.ToString() + ";" + Y.ToString() + ";" + m_angle.ToString() + ";" + Medium.ToString();
            }

            return generateNewExportString(strSymbol, X, Y);
		}

        public override string getCPWSymbolName()
        {
            // Drops everything up to and including the first underscore, so TW_Winkel becomes
            // "Winkel". A name with no underscore is kept whole, because IndexOf gives -1 and the
            // removal count becomes 0.
            string strRet = m_imgSubType.ToString();
            //remove first part
            strRet = strRet.Remove(0, strRet.IndexOf('_') + 1);
            return strRet;
        }
    }
}
