/*
 * A raster object for a consumer connection. Unlike the other kinds, it is keyed by an ImageType,
 * it takes section data in its constructor, and it extends DynInfo with spacing taken from the
 * symbol table. Its preview is not chosen by that ImageType but by medium, from a set of
 * connection images. It reports itself as an end object.
 */
using System;
using System.Drawing;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// a q_rasterobj consumer
	/// </summary>
	public class Q_RasterObj_Consumer:Q_RasterObj_Base
	{
		private ImageType m_imgType=new ImageType();

		public Q_RasterObj_Consumer(ImageType subType, Medium medium, int mediumIndex, Angle angle, bool bfixedHorz, bool bfixedVert, SectionData secData, string strHelp, Quader_Base parent)
			:base(medium, mediumIndex, angle, bfixedHorz, bfixedVert, strHelp,parent)
		{
			m_imgType=subType;
            // The section data is set here, after the base constructor has cleared it. This is why
            // the consumer's export line and getCPWSectionData can carry a length and an angle
            // count.
            m_sectionData = secData;
            // Looks up the symbol-table entry by the ImageType's numeric value. When the entry
            // exists, DynInfo gets four fields: parent type, strand index, left space and right
            // space. Otherwise it keeps the base's two-field form.
            SymbolData symData = GetSymbolData();
            if (symData != null)
                DynInfo = String.Format("{0};{1};{2};{3}", m_parent.getType(), m_parent.m_StrandIndex.ToString(), symData.m_nSpaceLeft, symData.m_nSpaceRight);
            else
                DynInfo = String.Format("{0};{1}", m_parent.getType(), m_parent.m_StrandIndex.ToString());
		}

		private SymbolData GetSymbolData()
		{
			return MyGlobals.g_SymbolData[(int)m_imgType];
		}
		public override Bitmap GetPreviewImage()
		{
			// The image follows the medium alone. Media without a case here, such as TWZ and AWL,
			// fall back to the TW_BEGIN image.
			switch(m_medium)
			{
				case Medium.TWK:
					return MyGlobals.g_PreviewImage[(int)ImageSubType.TW_ObjektAnschluss].getBitmap(m_angle);

				case Medium.TWW:
					return MyGlobals.g_PreviewImage[(int)ImageSubType.TWW_ObjektAnschluss].getBitmap(m_angle);

				case Medium.AWS:
					return MyGlobals.g_PreviewImage[(int)ImageSubType.AW_ObjektAnschluss].getBitmap(m_angle);

				case Medium.HZV:
					return MyGlobals.g_PreviewImage[(int)ImageSubType.VL_ObjektAnschluss].getBitmap(m_angle);

				case Medium.HZR:
					return MyGlobals.g_PreviewImage[(int)ImageSubType.RL_ObjektAnschluss].getBitmap(m_angle);

				case Medium.NGG:
					return MyGlobals.g_PreviewImage[(int)ImageSubType.NG_ObjektAnschluss].getBitmap(m_angle);

				default:
					return MyGlobals.g_PreviewImage[(int)ImageSubType.TW_BEGIN].getBitmap(m_angle);
			}

		}

		/// <summary>
		/// The name is derived from the ImageType, not from the medium-based preview, with the
		/// prefix up to the first underscore removed.
		/// </summary>
		public override string getCPWSymbolName()
		{
			string strRet = m_imgType.ToString();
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

        /// <summary>
        /// Marks consumers as ends of a line.
        /// </summary>
        public override bool IsEndObject()
        {
            return true;
        }
    }
}
