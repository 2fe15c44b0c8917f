using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace Talrovel.Core.Schemagenerator
{
	public class GraphicObject_Base : IComparable
	{
		// bei Bedarf unterschiedlich
		public string	m_strName;			// Comment von der Komponente
		public bool	bInserted;

		// Position des GraphicObjects
		public Point m_ptLocation;
		public ClassType	m_classType;
		public bool	m_bIsVisible;

		protected Column	m_Column;				// Spaltenbelegung
		protected Row		m_Row;					// Zeilenbelegung
		protected GridType	m_ownerType;			// Art des Gitters Handler_Base::GridType

		protected DragDropEffects	m_dragEffect;	// Drag-Effekt, Copy oder None (sagt es einfach schon beim Dragging)

		protected PipeCollection[]	m_pipeCollectionIn;		// maximale Anzahl an Eingaengen
		protected PipeCollection[]	m_pipeCollectionOut;	// maximale Anzahl an Ausgaengen
		protected int		m_nMaxOutIndex;
		protected int		m_nMaxInIndex;

		protected Direction	m_Dir;			// für Anzeige

		protected int m_nSide;
		protected bool	m_bModified;
		protected int	m_nModifiedOffSet;
		protected bool m_bSelected;
		protected int m_nSelectedOffSet;

		protected Point m_StrandLocation;

		public IDropReceiver m_floorHandler;

		// Defaultkonstruktor
		public GraphicObject_Base()
		{
			m_ptLocation = new Point();
			m_classType = ClassType.None;
			m_ownerType = GridType.None;
			m_dragEffect = DragDropEffects.None;
			m_Dir = Direction.dirHold;

			m_Column = null;
			m_Row = null;
			m_bModified = false;
			m_nModifiedOffSet = 0;
			m_bSelected = false;
			m_nSelectedOffSet = 0;
			m_bIsVisible = false;
			m_StrandLocation = new Point(0,0);
		}

		//----------------------------------------------------------------------
		//  SetNonSerialized
		//----------------------------------------------------------------------
		public void SetNonSerialized( IDropReceiver floorHandler, GridType gridType)
		{
			m_floorHandler = floorHandler;
			m_ownerType = gridType;
		}

		//----------------------------------------------------------------------
		//  CompareTo
		//----------------------------------------------------------------------
		public int CompareTo(object obj)
		{
			GraphicObject_Base go = (GraphicObject_Base)obj;
			return this.m_Column.Index.CompareTo( go.m_Column.Index );
		}

		//----------------------------------------------------------------------
		//  ClearAll
		//----------------------------------------------------------------------
		protected void ClearAll()
		{
			for( int i=0; i<m_nMaxInIndex; ++i)
				m_pipeCollectionIn[i] = null;
			for( int i=0; i<m_nMaxOutIndex; ++i)
				m_pipeCollectionOut[i] = null;
		}

		//----------------------------------------------------------------------
		//  getSectionList
		//----------------------------------------------------------------------
		public virtual void getSectionList(ref System.Collections.ArrayList sectionList)
		{
			for(int i=0; i<m_nMaxInIndex; ++i)
			{
				PipeCollection pipeCollection = m_pipeCollectionIn[i];
				if(pipeCollection!=null)sectionList.Add(pipeCollection.Section);
			}
			for(int i=0; i<m_nMaxOutIndex; ++i)
			{
				PipeCollection pipeCollection = m_pipeCollectionOut[i];
				if(pipeCollection!=null)sectionList.Add(pipeCollection.Section);
			}
		}

		//----------------------------------------------------------------------
		//  getEditModus
		//----------------------------------------------------------------------
		public virtual EditModus getEditModus()
		{
			return EditModus.SINGLEEDIT;
		}

		//----------------------------------------------------------------------
		//  setLocation
		//----------------------------------------------------------------------
		public void setLocation( int nCol, int nRow)
		{
			m_ptLocation.X = nCol;
			m_ptLocation.Y = nRow;
		}

		// We don't want any serialized markers
		public void ClearMarkers()
		{
			m_Column=null;
			m_Row=null;
			bInserted = false;
		}

		// DD-Effect
		public DragDropEffects DragEffect
		{
			get
			{
				return m_dragEffect;
			}
			set
			{
				m_dragEffect = value;
			}
		}

		public Column Column
		{
			get
			{
				return m_Column;
			}
			set
			{
				m_Column = value;
			}
		}

		public void AddThisToColumnContainer()
		{
			m_Column.m_nGraphicObjectList.Add((object)this);
		}

		public Row Row
		{
			get
			{
				return m_Row;
			}
			set
			{
				m_Row = value;
			}
		}

		public GridType OwnerType
		{
			get
			{
				return m_ownerType;
			}
			set
			{
				m_ownerType = value;
			}
		}

		// Getter-Property:
		// Returns Image of the Object that will be drawn.
		public System.Drawing.Image IconImage
		{
			get
			{
				return MyGlobals.g_Bitmap[GetImageIndex()];
			}
		}

		// Getter-Property:
		// Returns the medium flag of the Object's symbol.
		public int MediumFlag
		{
			get
			{
				return MyGlobals.g_SymbolData[GetImageIndex()].m_nMediumFlag;
			}
		}

		public Direction Dir
		{
			get
			{
				return m_Dir;
			}
			set
			{
				m_Dir = value;
			}
		}

		public bool Modified
		{
			get
			{
				return m_bModified;
			}
			set
			{
				m_bModified = value;
				if( m_bModified )
					m_nModifiedOffSet = MyGlobals.m_nModifiedOffSet;
				else
					m_nModifiedOffSet = 0;
			}
		}

		public bool Selected
		{
			get
			{
				return m_bSelected;
			}
			set
			{
				m_bSelected = value;
				if( m_bSelected )
					m_nSelectedOffSet = MyGlobals.m_nSelectedOffSet;
				else
					m_nSelectedOffSet = 0;
			}
		}

		//----------------------------------------------------------------------
		//  SetStrandLocation
		//----------------------------------------------------------------------
		public void SetStrandLocation(int x, int y) { m_StrandLocation.X = x; m_StrandLocation.Y=y;}

		//----------------------------------------------------------------------
		//  GetStrandLocation
		//----------------------------------------------------------------------
		public Point GetStrandLocation() { return m_StrandLocation; }

		public PipeCollection GetPipeCollectionIn()
		{
			if( 0 < m_nMaxInIndex )
				return m_pipeCollectionIn[0];
			return null;
		}
		public PipeCollection GetPipeCollectionOut( int index )
		{
			if( index < m_nMaxOutIndex )
				return m_pipeCollectionOut[index];
			return null;
		}

		public void DisconnectInPipeConnection()
		{
			m_pipeCollectionIn[0] = null;
		}

		//----------------------------------------------------------------------
		//  DisconnectPipeConnection
		//----------------------------------------------------------------------
		public void DisconnectOutPipeConnection( int nIndex )
		{
			m_pipeCollectionOut[nIndex] = null;
		}

		//----------------------------------------------------------------------
		//  ReconnectPipeConnection
		//----------------------------------------------------------------------
		public PipeCollection ReconnectOutPipeConnection( int nIndex )
		{
			PipeCollection tempPipeCollection = m_pipeCollectionOut[nIndex];
			m_pipeCollectionOut[nIndex] = null;
			return tempPipeCollection;
		}

		//----------------------------------------------------------------------
		//  GetInPipeCollectionIndex
		//  in: bSearchNextKnot
		//		true = suche nach letztem Knoten und liefert dessen Index
		//		false = index von Eingangspipecollection
		//	out: goIn: Eingangs GraphicObject
		//----------------------------------------------------------------------
		public int GetInPipeCollectionIndex( out GraphicObject_Base goIn, bool bSearchNextKnot )
		{
			PipeCollection pcIn = GetPipeCollectionIn();
			if( pcIn != null )
			{
				goIn = pcIn.GraphicObjectIn;
			}
			else
			{
				goIn = null;
				return 0;
			}

			if( bSearchNextKnot )
				while( goIn != null )
				{
					if( goIn.IsKnot() ) break;
					pcIn = goIn.GetPipeCollectionIn();
					goIn = pcIn.GraphicObjectIn;
				}

			return pcIn.GraphicObjectIn_OutIndex;
		}

		//----------------------------------------------------------------------
		//  GetMainPipeCollection
		//----------------------------------------------------------------------
		public virtual PipeCollection GetMainPipeCollection( ref ArrayList goAdditionalObjectList )
		{
#if DEBUG
			throw new Exception( "Error: GraphicObject_Base.GetMainPipeCollection: not overridden!" );
#endif
			return null;
		}

		//----------------------------------------------------------------------
		//  GetImageIndex
		//----------------------------------------------------------------------
		public virtual int GetImageIndex()
		{
			return 7;
		}

		//----------------------------------------------------------------------
		//  GetIndex
		//----------------------------------------------------------------------
		public virtual int GetIndex()
		{
			return 7;
		}

		//----------------------------------------------------------------------
		//  ConnectIn
		//----------------------------------------------------------------------
		public virtual void ConnectIn( PipeCollection pipeCollection, int index )
		{
			if( index < m_nMaxInIndex )
				m_pipeCollectionIn[index] = pipeCollection;
		}

		//----------------------------------------------------------------------
		//  ConnectOut
		//----------------------------------------------------------------------
		public virtual void ConnectOut( PipeCollection pipeCollection, int index )
		{
			if( index < m_nMaxOutIndex )
			{
				m_pipeCollectionOut[index] = pipeCollection;
				pipeCollection.SetGraphicObjectIn( this, index );
			}
		}
		//----------------------------------------------------------------------
		//  ConnectOut
		//----------------------------------------------------------------------
		public virtual PipeCollection ConnectOut( GraphicObject_Base goBase, int index )
		{
			if( index < m_nMaxOutIndex )
			{
				m_pipeCollectionOut[index] = new PipeCollection( this, goBase, index, m_floorHandler );
				goBase.ConnectIn( m_pipeCollectionOut[index], 0 );
				return m_pipeCollectionOut[index];
			}
			return null;
		}

		//----------------------------------------------------------------------
		//  ConnectOutDirection
		//----------------------------------------------------------------------
		public virtual Direction ConnectOutDirection(int index)
		{
			return Direction.dirHold;
		}

		//----------------------------------------------------------------------
		//  AllowDrop
		//----------------------------------------------------------------------
		public virtual bool AllowDrop( GraphicObject_Base go )
		{
			return false;
		}

		//----------------------------------------------------------------------
		//  BlockIt
		//----------------------------------------------------------------------
		public virtual bool BlockIt()
		{
			return false;
		}

		//----------------------------------------------------------------------
		//  IsKnot
		//----------------------------------------------------------------------
		public virtual bool IsKnot()
		{
			return false;
		}

		//----------------------------------------------------------------------
		//  IsLastKnoten
		//----------------------------------------------------------------------
		public virtual bool IsLastKnot( PipeCollection pcRequest )
		{
			return false;
		}

		//----------------------------------------------------------------------
		//  FindLastKnotSection
		//----------------------------------------------------------------------
		public virtual Section FindLastKnotSection( PipeCollection pcRequest )
		{
			return null;
		}

		//----------------------------------------------------------------------
		//  GetUniquePipeCollection
		//----------------------------------------------------------------------
		public virtual PipeCollection GetUniquePipeCollection( )
		{
			return null;
		}

		//----------------------------------------------------------------------
		//  GoFactroy
		//----------------------------------------------------------------------
		public virtual void GoFactroy(IDropReceiver floorHandler, out GraphicObject_Base go)
		{
			go = null;
		}

		//----------------------------------------------------------------------
		//  TransferSymbolData
		//----------------------------------------------------------------------
		public virtual void TransferSymbolData( bool bUnTransfer )
		{
			;
		}

	}
}
