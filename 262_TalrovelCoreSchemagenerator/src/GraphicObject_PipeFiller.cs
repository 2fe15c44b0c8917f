/*
 * Represents a filler piece of a pipe collection; the print iterator lists these from the
 * collection's filler list. Like a pipe piece it has no connection slots and takes its section and
 * unique pipe collection from the parent collection. Its image is the horizontal or vertical
 * filler of the current module.
 */
using System.Collections;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// Summary description for PipeFiller.
	/// </summary>
	public class GraphicObject_PipeFiller : GraphicObject_Base
	{
		public PipeCollection m_pipeCollectionParent;	// Vater dieser GO_Pipes

		//----------------------------------------------------------------------
		//  Konstruktor
		//----------------------------------------------------------------------
		public GraphicObject_PipeFiller( IDropReceiver floorHandler, PipeCollection pipeCollectionParent )
		{
			m_floorHandler = floorHandler;
			m_ownerType = floorHandler.GetHandlerGridType();
			m_pipeCollectionParent = pipeCollectionParent;
			m_classType = ClassType.Filler;
			// Neither the slot counts nor the arrays are set, so both counts stay 0 and ClearAll
			// does nothing. GetPipeCollectionIn returns null, and so does GetPipeCollectionOut for
			// any non-negative index.
			ClearAll();
		}

		//----------------------------------------------------------------------
		//  getEditModus
		//----------------------------------------------------------------------
		public override EditModus getEditModus()
		{
			// Reports multi-edit like a pipe piece, where the base class reports single edit.
			return EditModus.MULTIEDIT;
		}

		//----------------------------------------------------------------------
		//  getSectionList
		//----------------------------------------------------------------------
		public override void getSectionList(ref System.Collections.ArrayList sectionList)
		{
			if(m_pipeCollectionParent!=null)sectionList.Add(m_pipeCollectionParent.Section);
		}

		//----------------------------------------------------------------------
		//  GetUniquePipeCollection
		//----------------------------------------------------------------------
		public override PipeCollection GetUniquePipeCollection( )
		{
			// The parent collection passed to the constructor is returned, so fillers of one
			// collection share the same answer.
			return m_pipeCollectionParent;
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
			Modul nModul = m_floorHandler.GetModul();

			ImageType GO_FILLER;
			ImageType GO_FILLERVERT;
			switch( nModul )
			{
				case Modul.TW:
					GO_FILLER = ImageType.TW_GO_FILLER;
					GO_FILLERVERT = ImageType.TW_GO_FILLERVERT;
					break;
				case Modul.AW:
					GO_FILLER = ImageType.AW_GO_FILLER;
					GO_FILLERVERT = ImageType.AW_GO_FILLERVERT;
					break;
				case Modul.HZ:
					GO_FILLER = ImageType.HZ_GO_FILLER;
					GO_FILLERVERT = ImageType.HZ_GO_FILLERVERT;
					break;
				case Modul.NG:
					GO_FILLER = ImageType.NG_GO_FILLER;
					GO_FILLERVERT = ImageType.NG_GO_FILLERVERT;
					break;
				default:
					GO_FILLER = ImageType.TW_GO_ERROR;
					GO_FILLERVERT = ImageType.TW_GO_ERROR;
					// An unknown module gives TW_GO_ERROR for both orientations.
					break;
			}

			// Only dirUp selects the vertical filler; the base default dirHold and every other
			// direction give the horizontal one.
			if(m_Dir == Direction.dirUp)
				return (int)GO_FILLERVERT;
			return (int)GO_FILLER;
		}
	}
}
