/*
 * Stores a named symbol with its connections: each SymbolConnection maps a letter code to a Medium
 * and a signed offset to a side plus distance. Adding a connection to SymbolData also ORs its
 * medium into m_nMediumFlag, so set the medium before adding.
 */
using System;
using System.Collections;

namespace Talrovel.Core.Schemagenerator
{
	public class SymbolData
	{
		public int						m_nMediumFlag;
		public string					m_strObjName;
		public ImageType				m_TransferedImage;
		public int						m_nSpaceLeft;
		public int						m_nSpaceRight;
		private readonly ArrayList		m_SymbolConnectionList;

		public class SymbolConnection
		{
			public int					m_ConFlag = 0;
			public char					m_Dir;
			public int					m_Height = 0;
			public Medium				m_medium;
			public PosX					m_PosX;
			public int					m_PosXIndex;

			public void setMedium( char szMedium )
			{
				// Letters without a case, including the Lufttuere group, leave m_medium at its
				// previous value.
				switch( szMedium )
				{
					case 'B': m_medium = Medium.AWR; break;
					case 'D': m_medium = Medium.AWD; break;
					case 'K': m_medium = Medium.TWK; break;
					case 'W': m_medium = Medium.TWW; break;
					case 'Z': m_medium = Medium.TWZ; break;
					case 'V': m_medium = Medium.HZV; break;
					case 'S': m_medium = Medium.AWS; break;
					case 'L': m_medium = Medium.AWL; break;
					case 'M': m_medium = Medium.AWM; break;
					case 'G': m_medium = Medium.NGG; break;
					// Nichts-Medium
					case 'X': m_medium = Medium.NONE; break;
					// Lufttuere
					case 'H':
					case 'I':
					case 'J':
					case 'T':
					case 'U':
					case 'Y':
					break;
				}
			}

			public void setPosition( int position )
			{
				if( position == 0 )
				{
					m_PosX = PosX.posCenter;
					m_PosXIndex = 0;
				}
				else if( position > 0 )
				{
					m_PosX = PosX.posRight;
					m_PosXIndex = position;
				}
				else
				{
					m_PosX = PosX.posLeft;
					// For example, -3 gives posLeft with index 3, while int.MinValue makes
					// Math.Abs throw OverflowException.
					m_PosXIndex = Math.Abs( position );
				}
			}
		}

		public SymbolData() 
		{ 
			m_SymbolConnectionList = new ArrayList();
			m_nMediumFlag = 0;
		}

		public string SymbolName
		{ 
			set { m_strObjName = value; } 
			get { return m_strObjName; }
		}

		public void AddSymbolConnection( ref SymbolConnection sc )
		{
			m_SymbolConnectionList.Add( sc );
			// The flag accumulates the bitwise OR of every added medium and is never cleared.
			m_nMediumFlag |= (int)sc.m_medium;
		}

		public SymbolConnection GetSymbolConnection( int nIndex )
		{
			// Only the upper bound is checked, so indexes past the end give null while negative
			// ones make ArrayList throw.
			if( nIndex < m_SymbolConnectionList.Count )
			{
				return (SymbolConnection)m_SymbolConnectionList[ nIndex ];
			}
			return null;
		}
	}
}
