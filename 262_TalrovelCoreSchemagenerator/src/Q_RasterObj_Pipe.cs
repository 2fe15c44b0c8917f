/*
 * A raster object for a straight pipe piece. Its image subtype chooses the preview bitmap and
 * gives the symbol name once the prefix is removed. The export line uses the older or the newer
 * format depending on the global setting.
 */
using System;
using System.Drawing;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// a q_rasterobj pipe
	/// </summary>
	public class Q_RasterObj_Pipe:Q_RasterObj_Base
	{
        private ImageSubType m_imgSubType;

		public Q_RasterObj_Pipe(ImageSubType subType, Medium medium, int mediumIndex, Angle angle, bool bfixedHorz, bool bfixedVert, string strHelp, Quader_Base parent)
			:base(medium, mediumIndex, angle, bfixedHorz, bfixedVert, strHelp,parent)
		{
			m_imgSubType=subType;
		}

		public override Bitmap GetPreviewImage()
		{
			return MyGlobals.g_PreviewImage[(int)m_imgSubType].getBitmap(m_angle);
		}

		public override string getCPWSymbolName()
		{
			string strRet = m_imgSubType.ToString();
			//remove first part
			strRet = strRet.Remove(0, strRet.IndexOf('_')+1);
			return strRet;
		}

		public override string getTalrovelExportSymbolText(int X, int Y)
		{
			string strSymbol = getCPWSymbolName();

            // The older format leaves out section data. The newer one adds length and angle count
            // when section data is present.
            if (!MyGlobals.g_newExportVersion)
            {
                return strSymbol + ";" + X.ToString() + ";" + Y.ToString() + ";" + m_angle.ToString() + ";" + Medium.ToString();
            }

			return generateNewExportString(strSymbol, X, Y);
		}
	}
}
