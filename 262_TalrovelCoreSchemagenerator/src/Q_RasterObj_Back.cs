/*
 * A raster object for a back label. It uses its image subtype to pick the preview bitmap and to
 * build the symbol name. It exports either the five-field line or the newer form with section
 * data, chosen by the global export setting.
 */
using System;
using System.Drawing;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// Backlabel rasterobject
	/// </summary>
	public class Q_RasterObj_Back:Q_RasterObj_Base
	{
		private ImageSubType m_imgSubType=new ImageSubType();

		public Q_RasterObj_Back(ImageSubType subType, Medium medium, int mediumIndex, Angle angle, bool bfixedHorz, bool bfixedVert, string strHelp, Quader_Base parent):base(medium, mediumIndex, angle, bfixedHorz, bfixedVert, strHelp,parent)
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

            if (!MyGlobals.g_newExportVersion)
            {
                return strSymbol + ";" + X.ToString() + ";" + Y.ToString() + ";" + m_angle.ToString() + ";" + Medium.ToString();
            }

			return generateNewExportString(strSymbol, X, Y);
		}
	}
}
