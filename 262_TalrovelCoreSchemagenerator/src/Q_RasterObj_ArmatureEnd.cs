/*
 * A raster object for a fitting that ends a line. It reports itself as an end object and otherwise
 * exports and previews by its image subtype. The symbol name is its subtype name minus everything
 * up to the first underscore. The export line uses the older five-field form or the newer form
 * with section data, depending on the global setting.
 */
using System;
using System.Drawing;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// a q_rasterobj armature end ( e.g. vennil T)
	/// </summary>
	public class Q_RasterObj_ArmatureEnd:Q_RasterObj_Base
	{
        private ImageSubType m_imgSubType;

		public Q_RasterObj_ArmatureEnd(ImageSubType subType, Medium medium, int mediumIndex, Angle angle, bool bfixedHorz, bool bfixedVert, string strHelp, Quader_Base parent)
			:base(medium, mediumIndex, angle, bfixedHorz, bfixedVert, strHelp,parent)
		{
			m_imgSubType=subType;
		}

		private SymbolData GetSymbolData()
		{
			return MyGlobals.g_SymbolData[(int)m_imgSubType];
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

		public ImageSubType getImageSubType()
		{
			return m_imgSubType;
		}

        /// <summary>
        /// Marks this object as an end of a line, as the consumer does as well.
        /// </summary>
        public override bool IsEndObject()
        {
            return true;
        }
    }
}
