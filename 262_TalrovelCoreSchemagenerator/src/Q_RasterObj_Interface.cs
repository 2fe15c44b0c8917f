/*
 * A raster object at the edge of a schema where a line leaves or enters it. It records which edge
 * it sits on as one character, carries a priority flag that getPriority passes on, and reports
 * itself as an interface. Preview, symbol name and export follow the same subtype-based pattern as
 * the other kinds.
 */
using System;
using System.Drawing;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// all info and methods to export an interface rasterobject
	/// </summary>
	public class Q_RasterObj_Interface:Q_RasterObj_Base
	{
		//L,R,T,B
		private char m_szPosition;
		private ImageSubType m_imgSubType;

		private bool m_priority=false;

		public Q_RasterObj_Interface(ImageSubType subType, Medium medium, int mediumIndex, Angle angle, 
												bool bfixedHorz, bool bfixedVert, PosX posX, PosY posY, bool priority, 
												string strHelp, Quader_Base parent)
		:base(medium, mediumIndex, angle, bfixedHorz, bfixedVert, strHelp, parent)
		{
			m_imgSubType=subType;
			m_priority=priority;

			// X is checked before Y, so posRightMax together with posTop gives 'R'. If the object
			// is on neither a horizontal nor a vertical edge, the position is '?'.
			if(posX==PosX.posRightMax)
				m_szPosition='R';
			else if(posX==PosX.posLeftMax)
				m_szPosition='L';
			else if(posY==PosY.posBottom)
				m_szPosition='B';
			else if(posY==PosY.posTop)
				m_szPosition='T';
			else
				m_szPosition='?';
		}

		public char Position{get{return m_szPosition;}}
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

		/// <summary>
		/// Returns the flag given to the constructor, which overrides the base default of false.
		/// </summary>
		public override bool getPriority() {	return m_priority; }
		public override bool isInterface(){return true;}
	}
}
