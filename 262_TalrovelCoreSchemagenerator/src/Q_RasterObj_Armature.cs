/*
 * A raster object for a fitting on the line. Its image subtype selects the preview bitmap, the
 * symbol name, and the real name read from the preview-image table. The export line has the same
 * five fields as the other kinds, with section fields only in the newer format.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Talrovel.Core.Schemagenerator
{
	public class Q_RasterObj_Armature:Q_RasterObj_Base
	{

		private ImageSubType m_imgSubType;

		public Q_RasterObj_Armature(ImageSubType subType, Medium medium, int mediumIndex, Angle angle, bool bfixedHorz, bool bfixedVert, string strHelp, Quader_Base parent)
			:base(medium, mediumIndex, angle, bfixedHorz, bfixedVert, strHelp,parent)
		{
			m_imgSubType=subType;
		}

		public override Bitmap GetPreviewImage()
		{
			// The subtype's numeric value indexes the preview table, so each subtype needs an
			// entry there.
			int nIndex = (int)m_imgSubType;
			return MyGlobals.g_PreviewImage[nIndex].getBitmap(m_angle);
		}

        public override string getCPWSymbolName()
        {
            string strRet = m_imgSubType.ToString();
            //remove first part
            strRet = strRet.Remove(0, strRet.IndexOf('_') + 1);
            return strRet;
        }

		public override string getTalrovelExportSymbolText(int X, int Y)
		{
            string strSymbol = getCPWSymbolName();

            // With the older export version switched on, section data is never written, even when
            // it exists.
            if (!MyGlobals.g_newExportVersion)
            {
                return strSymbol + ";" + X.ToString() + ";" + Y.ToString() + ";" + m_angle.ToString() + ";" + Medium.ToString();
            }

            return generateNewExportString(strSymbol, X, Y);
		}

		public ImageSubType getImageSubType()
		{
			return m_imgSubType;
		}

        /// <summary>
        /// Reads the display name stored with the preview-image entry for this subtype. The base
        /// class would return an empty string.
        /// </summary>
        public override string GetRealName()
        {
            return MyGlobals.g_PreviewImage[(int)m_imgSubType].m_strRealName;
        }
    }
}
