/*
 * Represents one armature piece inside a pipe collection. It links to its neighbours through
 * m_prevPipe and m_nextPipe and to the owning collection through m_pipeCollectionParent. It has no
 * input or output slots, so its section and unique pipe collection come from the parent. GetIndex
 * picks the image from the module and the direction m_Dir. For angles of unknown direction it also
 * uses the side of the column the piece sits in.
 */
using System.Collections;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// Wird vom UserElement MultiSplitters & MultiSplitter benutzt
	/// </summary>
	public class GraphicObject_Pipe : GraphicObject_Base
	{
		public ImageType m_armatureSubType;

		/// <summary>
		/// Neighbour links within the same collection; both start null, and this class never sets
		/// them.
		/// </summary>
		public GraphicObject_Pipe m_prevPipe;
		public GraphicObject_Pipe m_nextPipe;
		public PipeCollection m_pipeCollectionParent;	// Vater dieser GO_Pipe

		//----------------------------------------------------------------------
		//  Konstruktor
		//----------------------------------------------------------------------
		public GraphicObject_Pipe( ImageType armatureSubType, IDropReceiver floorHandler, PipeCollection pipeCollectionParent )
		{
			m_floorHandler = floorHandler;
			m_ownerType = floorHandler.GetHandlerGridType();
			m_pipeCollectionParent = pipeCollectionParent;
			m_classType = ClassType.Pipe;
			m_armatureSubType = armatureSubType;
			// With zero slots both arrays stay null. ClearAll's loops run zero times,
			// GetPipeCollectionIn returns null and GetPipeCollectionOut returns null for any
			// non-negative index.
			m_nMaxInIndex = 0;
			m_nMaxOutIndex = 0;
			m_pipeCollectionIn = null;
			m_pipeCollectionOut = null;
			m_prevPipe=null;
			m_nextPipe=null;
			ClearAll();
		}


		//----------------------------------------------------------------------
		//  GetUniquePipeCollection
		//----------------------------------------------------------------------
		public override PipeCollection GetUniquePipeCollection( )
		{
			return m_pipeCollectionParent;
		}

		//----------------------------------------------------------------------
		//  getEditModus
		//----------------------------------------------------------------------
		public override EditModus getEditModus()
		{
			// Pipe pieces and fillers report multi-edit, where the base class reports single edit.
			return EditModus.MULTIEDIT;
		}

		//----------------------------------------------------------------------
		//  getSectionList
		//----------------------------------------------------------------------
		public override void getSectionList(ref System.Collections.ArrayList sectionList)
		{
			// Reports the parent collection's section, since the piece has none of its own.
			if(m_pipeCollectionParent!=null)sectionList.Add(m_pipeCollectionParent.Section);
		}


		//----------------------------------------------------------------------
		//  GetImageIndex
		//----------------------------------------------------------------------
		public override int GetImageIndex()
		{
			return GetIndex() + m_nModifiedOffSet + m_nSelectedOffSet;
		}

		//----------------------------------------------------------------------
		//  GetIndex
		//----------------------------------------------------------------------
		public override int GetIndex()
		{
			ImageType nSubType = m_armatureSubType;
			Modul nModul = m_floorHandler.GetModul();

			ImageType GO_PIPE;
			ImageType GO_PIPE_VERT;
			ImageType GO_ANGLE;
			ImageType LEFT;
			ImageType RIGHT;
			switch( nModul )
			{
				case Modul.TW:
					GO_PIPE = ImageType.TW_GO_PIPE;
					GO_PIPE_VERT = ImageType.TW_GO_PIPE_VERT;
					GO_ANGLE = ImageType.TW_GO_ANGLE_UNKNOWN_DIR;
					LEFT = ImageType.TW_GO_ANGLE_LEFT;
					RIGHT = ImageType.TW_GO_ANGLE_RIGHT;
					break;
				case Modul.AW:
					GO_PIPE = ImageType.AW_GO_PIPE;
					GO_PIPE_VERT = ImageType.AW_GO_PIPE_VERT;
					GO_ANGLE = ImageType.AW_GO_ANGLE_UNKNOWN_DIR;
					LEFT = ImageType.AW_GO_ANGLE_LEFT;
					RIGHT = ImageType.AW_GO_ANGLE_RIGHT;
					break;
				case Modul.HZ:
					GO_PIPE = ImageType.HZ_GO_PIPE;
					GO_PIPE_VERT = ImageType.HZ_GO_PIPE_VERT;
					GO_ANGLE = ImageType.HZ_GO_ANGLE_UNKNOWN_DIR;
					LEFT = ImageType.HZ_GO_ANGLE_LEFT;
					RIGHT = ImageType.HZ_GO_ANGLE_RIGHT;
					break;
				case Modul.NG:
					GO_PIPE = ImageType.NG_GO_PIPE;
					GO_PIPE_VERT = ImageType.NG_GO_PIPE_VERT;
					GO_ANGLE = ImageType.NG_GO_ANGLE_UNKNOWN_DIR;
					LEFT = ImageType.NG_GO_ANGLE_LEFT;
					RIGHT = ImageType.NG_GO_ANGLE_RIGHT;
					break;
				default:
					GO_PIPE = ImageType.TW_GO_ERROR;
					GO_PIPE_VERT = ImageType.TW_GO_ERROR;
					GO_ANGLE = ImageType.TW_GO_ERROR;
					LEFT = ImageType.TW_GO_ERROR;
					RIGHT = ImageType.TW_GO_ERROR;
					// An unknown module shows this message box on every call, and all five types
					// become TW_GO_ERROR.
					MessageBox.Show("Modul ERROR2");
					break;
			}


			// Facing up, a horizontal pipe is drawn with the vertical image; every other sub type
			// is drawn unchanged.
			if( m_Dir == Direction.dirUp )
			{
				if( nSubType == GO_PIPE )
					return (int)GO_PIPE_VERT;
				return (int)nSubType;
			}


			// Winkel-Armaturen werden entsprechend Ihrer Richtung gezeichnet
			if( m_Dir == Direction.dirOut )
			{
				// Example: dirOut with an unknown-direction angle in a column on side 1 gives
				// LEFT, on any other side RIGHT; dirIn swaps the two. m_Column must be set for
				// this case.
				if( nSubType == GO_ANGLE )
				{
					// in linker Seite (normale Seite) umwandeln
					if( m_Column.m_nSide == 1 )
						return (int)LEFT;
					else
						return (int)RIGHT;
				}
			}

			if( m_Dir == Direction.dirIn )
			{
				if( nSubType == GO_ANGLE )
				{
					// in linker Seite (normale Seite) umwandeln
					if( m_Column.m_nSide == 1 )
						return (int)RIGHT;
					else
						return (int)LEFT;
				}
			}
			// Any other combination, including non-angle sub types going in or out, uses the sub
			// type as the image.
			return (int)nSubType;
		}
	}
}
