/*
 * Represents a placed object symbol with one input and no outputs, so tree walks stop at it. Its
 * image index is the object sub type itself plus the modified and selected offsets. GoFactroy
 * makes a fresh copy for another handler. TransferSymbolData swaps the sub type to the transferred
 * image from the symbol table and back again.
 */
using System;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// Summary description for GraphicObject_Object.
	/// </summary>
	public class GraphicObject_Object : GraphicObject_Base
	{
		private ImageType m_objectSubType;
		/// <summary>
		/// Set only by a transfer and read back by an untransfer.
		/// </summary>
		private ImageType m_OriginalObjectSubType;

		public GraphicObject_Object( ImageType objectSubType, IDropReceiver floorHandler )
		{
			m_floorHandler = floorHandler;
			m_ownerType = floorHandler.GetHandlerGridType();
			m_classType = ClassType.Object;
			m_objectSubType = objectSubType;
			m_nMaxInIndex = 1;
			// No output array is created; GetPipeCollectionOut returns null for every non-negative
			// index, which ends iterator branches here.
			m_nMaxOutIndex = 0;
			m_pipeCollectionIn = new PipeCollection[m_nMaxInIndex];
			m_Dir = Direction.dirUp;
			m_dragEffect = DragDropEffects.Copy;
			ClearAll();
		}

		//----------------------------------------------------------------------
		//  SubType
		//----------------------------------------------------------------------
		public ImageType SubType
		{
			get
			{
				return m_objectSubType;
			}
			set
			{
				m_objectSubType = value;
			}
		}

		//----------------------------------------------------------------------
		//  GoFactroy
		//----------------------------------------------------------------------
		public override void GoFactroy(IDropReceiver floorHandler, out GraphicObject_Base go)
		{
			// Only the sub type is carried over; location, connections, side and flags start from
			// constructor defaults.
			go = new GraphicObject_Object( m_objectSubType, floorHandler );
		}

		//----------------------------------------------------------------------
		//  GetImageIndex
		//----------------------------------------------------------------------
		public override int GetImageIndex()
		{
			// The enum value is used directly as the image index, with no module lookup.
			return (int)m_objectSubType + m_nModifiedOffSet + m_nSelectedOffSet;
		}

		//----------------------------------------------------------------------
		//  GetIndex
		//----------------------------------------------------------------------
		public override int GetIndex()
		{
			return (int)m_objectSubType;
		}

		//----------------------------------------------------------------------
		//  AllowDrop
		//----------------------------------------------------------------------
		public override bool AllowDrop( GraphicObject_Base go )
		{
			// Objektknoten kann man nicht rueckwaerts drehen
			// Knoten darf man bewegen, wenn man will
			if ( m_ownerType == GridType.Object )
				return false;

			switch( go.m_classType )
			{
				case ClassType.Object:
					return true;
				case ClassType.UserKnot:
					return true;
				case ClassType.AngleUser:
					return true;
			}
			return false;
		}

		//----------------------------------------------------------------------
		//  BlockIt
		//----------------------------------------------------------------------
		public override bool BlockIt()
		{
			return true;
		}

		//----------------------------------------------------------------------
		//  TransferSymbolData
		//  In: true if new Imagetype for transferied schema
		//		false if original Imagetype
		//----------------------------------------------------------------------
		public override void TransferSymbolData( bool bUnTransfer )
		{
			// The symbol table is indexed by the current sub type even on an untransfer.
			SymbolData symbolData = MyGlobals.g_SymbolData[(int)m_objectSubType];
			if( bUnTransfer == false)
			{
				// Calls must alternate. Two transfers in a row save the already transferred type
				// as the original, so the later untransfer no longer restores the first one.
				m_OriginalObjectSubType = m_objectSubType;
				m_objectSubType = symbolData.m_TransferedImage;
			}
			else
				m_objectSubType = m_OriginalObjectSubType;
		}


	}
}
