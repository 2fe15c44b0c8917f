/*
 * Holds the objects placed in one raster cell. Add merges interface objects with the same Medium
 * and MediumIndex, so a connection shared by two blocks becomes one object; the accessors expose
 * the cell for painting, inspection and export.
 */
using System;
using System.Collections;

namespace Talrovel.Core.Schemagenerator
{
	public class Q_Raster
	{
		private ArrayList	m_roList;
		public Q_Raster()
		{
			m_roList = new ArrayList();
		}

		public void Add ( Q_RasterObj_Base ro )
		{
			//
			// collision test
			//
			if ( ro is Q_RasterObj_Interface )
			{
				//Hauptkabel
				if ( ro.getPriority() == true )
				{
					foreach ( Q_RasterObj_Base tmpro in new ArrayList( m_roList ) )	// suche gleiches element
					{
						if ( tmpro.isInterface() == true && tmpro.Medium == ro.Medium && tmpro.MediumIndex == ro.MediumIndex ) 
						{
							if ( ro.getConType() == ConType.Out && tmpro.getConType() == ConType.In && tmpro.Next != null )
							{
								tmpro.Next.Prev = ro;
							}
							if ( ro.getConType() == ConType.In && tmpro.getConType() == ConType.Out )
							{
								ro.Prev = tmpro.Prev;
							}
							tmpro.reconnectAllConnectedRos( ro );
							m_roList.Remove( tmpro );
						}
					}
					m_roList.Add ( ro );
				}	
				else	//	Stichkabel	
				{
					// A non-priority object is not stored when a match exists. Its links are
					// redirected to the first match, which takes over its section data if it has
					// none.
					Q_RasterObj_Base tmproBase = null;
					SectionData tmpSectionData = null;
					foreach ( Q_RasterObj_Base tmpro in m_roList )	// suche gleiches element
					{
						if ( tmpro.isInterface() == true && tmpro.Medium == ro.Medium && tmpro.MediumIndex == ro.MediumIndex ) 
						{
							if ( ro.m_sectionData != null )
								tmpSectionData = ro.m_sectionData;
							if ( tmpro.getConType() == ConType.Out && ro.getConType() == ConType.In && ro.Next != null )
							{
								ro.Next.Prev = tmpro;
							}
							if ( tmpro.getConType() == ConType.In && ro.getConType() == ConType.Out )
							{
								tmpro.Prev = ro.Prev;
							}
							tmproBase = tmpro;
							break;
						}
					}
					if ( tmproBase == null )
					{
						m_roList.Add ( ro );
						return;
					}
					else
					{
						if ( tmproBase.m_sectionData == null )
							tmproBase.m_sectionData = tmpSectionData;
						ro.reconnectAllConnectedRos( tmproBase );
						return;
					}
				}
				return;
			}
			m_roList.Add(ro);
		}

		/// <summary>
		/// Returns the live list, not a copy; sortPipes reorders it in place.
		/// </summary>
		public void getRasterObjList( out ArrayList roList )
		{
			roList = m_roList;
		}

		public Q_RasterObj_Base getLastRasterObjInCell()
		{
			if ( m_roList.Count < 1 )
				return null;

			return (Q_RasterObj_Base) m_roList[m_roList.Count-1];
		}

		/// <summary>
		/// Returns "NA" for an empty cell. Every object needs m_parent set.
		/// </summary>
		public string	getCellTooltipInfo()
		{
			Q_RasterObj_Base ro;
			string tooltipstr = "";
			string szSectionData = "";
			if ( m_roList.Count < 1 )
				return "NA";
			for ( int i = 0; i < m_roList.Count; i++ )
			{
				ro = (Q_RasterObj_Base) m_roList[i];
				if ( i != 0 )
					tooltipstr += "\n";
				if ( ro.m_sectionData != null )
				{
					szSectionData = ro.m_sectionData.m_dLength.ToString();
					szSectionData += "-";
					szSectionData += ro.m_sectionData.m_nAngleCount.ToString();
					szSectionData += "-";
					szSectionData += ro.m_sectionData.m_bLengthFromDrawing.ToString();
				}
				else
					szSectionData = "NA";
				tooltipstr += String.Format("{0}.Med{1}\nName={2}\nTyp={3}\nData={4}\nHelp={5}\nFl/St={6}\"", i.ToString(), ro.Medium.ToString(), ro.ToString(), ro.getCPWSymbolName(), szSectionData, ro.m_strHelp, ro.m_parent.m_LevelIndex.ToString() + "/" + ro.m_parent.m_StrandIndex.ToString() );
			}
			return tooltipstr;
		}

		public void Remove ( Q_RasterObj_Base ro )
		{
			m_roList.Remove( ro );
		}

		public int getCount()
		{
			return m_roList.Count;
		}
		/// <summary>
		/// True when any object shares both Medium and MediumIndex, whether or not it is an
		/// interface.
		/// </summary>
		public bool testCollision ( Q_RasterObj_Base ro )
		{
			Medium medium = ro.Medium;
			int	mediumindex = ro.MediumIndex;
			foreach ( Q_RasterObj_Base tmpro in m_roList )
				if ( medium == tmpro.Medium && mediumindex == tmpro.MediumIndex ) 
					return true;
			return false;
		}
	}
}
