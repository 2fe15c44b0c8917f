/*
 * A raster object for a crossing or T-piece that can reshape itself after the schema has been
 * traced. cutUnusedConnections finds the left, right, top and bottom neighbours by expanded
 * position. It adds up a CrossConStatus value for each neighbour marked RootConnected, and the sum
 * decides whether the piece becomes a pipe, an angle or a T, and at which angle. The new subtype
 * comes from the base class's medium-based mappings, so the result depends on the medium. It
 * reports itself as a knot.
 */
using System;
using System.Drawing;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// a q_rasterobj cross or T
	/// </summary>
	public class Q_RasterObj_Cross:Q_RasterObj_Base
	{
		private ImageSubType m_imgSubType=new ImageSubType();

		public Q_RasterObj_Cross(ImageSubType subType, Medium medium, int mediumIndex, Angle angle, bool bfixedHorz, bool bfixedVert, string strHelp, Quader_Base parent)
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

        /// <summary>
        /// Marks crossings as knots, as distinct from begin and end objects.
        /// </summary>
        public override bool IsKnot()
        {
            return true;
        }

		public override void cutUnusedConnections()
		{
			// This only works after the neighbours' expanded positions and RootConnected flags
			// have been set. Without them the sides come back null or unmarked, and the sum stays
			// small.
			Q_RasterObj_Base roLeft, roRight;
			this.getHorzConnectedRos(out roLeft, out roRight);

			Q_RasterObj_Base roTop, roBottom;
			this.getVertConnectedRos(out roTop, out roBottom);

			// Each side adds its CrossConStatus value at most once, because each query returns one
			// neighbour per side.
			int nSum=0;
			if(roLeft!=null)
				if(roLeft.RootConnected==true)
					nSum+=(int)CrossConStatus.HORZ_LEFT_CON;
			if(roRight!=null)
				if(roRight.RootConnected==true)
					nSum+=(int)CrossConStatus.HORZ_RIGHT_CON;
			if(roTop!=null)
				if(roTop.RootConnected==true)
					nSum+=(int)CrossConStatus.VERT_TOP_CON;
			if(roBottom!=null)
				if(roBottom.RootConnected==true)
					nSum+=(int)CrossConStatus.VERT_BOTTOM_CON;

			// Each converting case sets the subtype and the angle together. The cases marked
			// nothing, and any sum not listed, return and leave both the shape and the angle
			// unchanged.
			switch(nSum)
			{
				case 1:
					//nothing
					return;

				case 2:
					//nothing
					return;

				case 3:
					//to Pipe
					changeImageSubTypeToPipe(Angle.RECHTS);
					return;

				case 4:
					//nothing
					return;

				case 5:
					//to Angle
					changeImageSubTypeToAngle(Angle.UNTEN);
					return;

				case 6:
					//to Angle
					changeImageSubTypeToAngle(Angle.RECHTS);
					return;

				case 7:
					//to T
					changeImageSubTypeToT(Angle.LINKS);
					return;

				case 8:
					//nothing
					return;

				case 9:
					//to Angle
					changeImageSubTypeToAngle(Angle.LINKS);
					return;

				case 10:
					//to Angle
					changeImageSubTypeToAngle(Angle.OBEN);
					return;

				case 11:
					//to T
					changeImageSubTypeToT(Angle.RECHTS);
					return;

				case 12:
					//to Pipe
					changeImageSubTypeToPipe(Angle.OBEN);
					return;

				case 13:
					//to T
					changeImageSubTypeToT(Angle.OBEN);
					return;

				case 14:
					//to T
					changeImageSubTypeToT(Angle.UNTEN);
					return;
			}
		}

		/// <summary>
		/// The pipe mapping ignores the old subtype. The T mapping keeps it for AWS subtypes it
		/// does not list. Either way the angle set in the constructor is replaced.
		/// </summary>
		private void changeImageSubTypeToPipe(Angle newAngle)
		{
			m_imgSubType=getNewImageSubTypePipe(m_imgSubType);
			m_angle=newAngle;
		}

		private void changeImageSubTypeToAngle(Angle newAngle)
		{
			m_imgSubType=getImageSubTypeAngle(m_imgSubType);
			m_angle=newAngle;
		}

		private void changeImageSubTypeToT(Angle newAngle)
		{
			m_imgSubType=getImageSubTypeT(m_imgSubType);
			m_angle=newAngle;
		}
    }
}
