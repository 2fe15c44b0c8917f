/*
 * A raster object for the start of a strand. It reports itself as a begin object and exposes its
 * image subtype. Preview, symbol name and export line follow the same subtype-based pattern as the
 * other kinds.
 */
using System;
using System.Drawing;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// a q_rasterobj root
	/// </summary>
	public class Q_RasterObj_Root:Q_RasterObj_Base
	{
		private ImageSubType m_imgSubType=new ImageSubType();

		public Q_RasterObj_Root(ImageSubType subType, Medium medium, int mediumIndex, Angle angle, bool bfixedHorz, bool bfixedVert, string strHelp, Quader_Base parent)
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
        /// Marks this object as a starting point, the opposite of the end flag on consumers and
        /// armature ends.
        /// </summary>
        public override bool IsBeginObject()
        {
            return true;
        }
    }
}
