/*
 * Models a user-placed angle element with one input and one output. Its image and its output
 * direction depend on the floor handler's module, the angle sub type and the side. The module
 * decides which left and right angle image types apply. GetIndex turns a plain left or right angle
 * into its user variant. ConnectOutDirection turns it into dirIn or dirOut, swapped on side 1.
 * ConnectOut links the new outgoing pipe collection and the existing incoming one to each other,
 * so an input must be connected first.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// Summary description for GraphicObject_Angle_User.
	/// </summary>
	public class GraphicObject_Angle_User : GraphicObject_Base
	{
		/// <summary>
		/// Holds an image type that is compared against the module's plain left and right angle
		/// types; any other value gives the fallback image 7 and dirNone.
		/// </summary>
		private ImageType m_angleSubType;

		/// <summary>
		/// Konstruktor fuer Benutzerdefiniertes Element vom Typ Winkel
		/// </summary>
		/// <param name="angleSubType">Index des Images</param>
		public GraphicObject_Angle_User( ImageType angleSubType, IDropReceiver floorHandler  )
		{
			// The handler is asked for the module on every image and direction lookup, so the
			// result follows whatever module it reports at that moment.
			m_floorHandler = floorHandler;
			m_ownerType = floorHandler.GetHandlerGridType();
			m_classType = ClassType.AngleUser;
			m_angleSubType = angleSubType;
			m_nMaxInIndex = 1;
			m_nMaxOutIndex = 1;
			m_pipeCollectionIn = new PipeCollection[m_nMaxInIndex];
			m_pipeCollectionOut = new PipeCollection[m_nMaxOutIndex];
			m_dragEffect = DragDropEffects.Copy;
			// Side 0 is the default side; ConnectOutDirection gives dirNone for any side other
			// than 0 or 1.
			m_nSide=0;
			ClearAll();
		}

		//----------------------------------------------------------------------
		//  AngleSubType
		//----------------------------------------------------------------------
		public ImageType AngleSubType
		{
			get
			{
				return m_angleSubType;
			}
			set
			{
				m_angleSubType = value;
			}
		}

		//----------------------------------------------------------------------
		//  Side
		//----------------------------------------------------------------------
		public int Side
		{
			get
			{
				return m_nSide;
			}
			set
			{
				m_nSide = value;
			}
		}

		//----------------------------------------------------------------------
		//  getSectionList
		//----------------------------------------------------------------------
		public override void getSectionList(ref System.Collections.ArrayList sectionList)
		{
			// Unlike the base version, this reports only the input's section and leaves out the
			// output's.
			if(m_pipeCollectionIn[0]!=null)sectionList.Add(m_pipeCollectionIn[0].Section);
		}

		//----------------------------------------------------------------------
		//  GetImageIndex
		//----------------------------------------------------------------------
		public override int GetImageIndex()
		{
			// The Modified and Selected setters set these offsets, and they stay zero while those
			// flags are false, so an unmodified, unselected angle shows exactly its GetIndex
			// image.
			return GetIndex() + m_nModifiedOffSet + m_nSelectedOffSet;
		}

		//----------------------------------------------------------------------
		//  GetIndex
		//----------------------------------------------------------------------
		public override int GetIndex()
		{
			Modul nModul = m_floorHandler.GetModul();
			ImageType LEFT;
			ImageType RIGHT;
			ImageType LEFT_USER;
			ImageType RIGHT_USER;
			switch( nModul )
			{
				case Modul.TW:
					LEFT = ImageType.TW_GO_ANGLE_LEFT;
					RIGHT = ImageType.TW_GO_ANGLE_RIGHT;
					LEFT_USER = ImageType.TW_GO_ANGLE_USER_LEFT;
					RIGHT_USER = ImageType.TW_GO_ANGLE_USER_RIGHT;
					break;
				case Modul.AW:
					LEFT = ImageType.AW_GO_ANGLE_LEFT;
					RIGHT = ImageType.AW_GO_ANGLE_RIGHT;
					LEFT_USER = ImageType.AW_GO_ANGLE_USER_LEFT;
					RIGHT_USER = ImageType.AW_GO_ANGLE_USER_RIGHT;
					break;
				case Modul.HZ:
					LEFT = ImageType.HZ_GO_ANGLE_LEFT;
					RIGHT = ImageType.HZ_GO_ANGLE_RIGHT;
					LEFT_USER = ImageType.HZ_GO_ANGLE_USER_LEFT;
					RIGHT_USER = ImageType.HZ_GO_ANGLE_USER_RIGHT;
					break;
				case Modul.NG:
					LEFT = ImageType.NG_GO_ANGLE_LEFT;
					RIGHT = ImageType.NG_GO_ANGLE_RIGHT;
					LEFT_USER = ImageType.NG_GO_ANGLE_USER_LEFT;
					RIGHT_USER = ImageType.NG_GO_ANGLE_USER_RIGHT;
					break;
				// For an unknown module all four types become TW_GO_ERROR, so a sub type equal to
				// TW_GO_ERROR maps to TW_GO_ERROR and any other gives 7.
				default:
					LEFT = ImageType.TW_GO_ERROR;
					RIGHT = ImageType.TW_GO_ERROR;
					LEFT_USER = ImageType.TW_GO_ERROR;
					RIGHT_USER = ImageType.TW_GO_ERROR;
					break;
			}

			// Example: in module AW with sub type AW_GO_ANGLE_RIGHT the first test fails and the
			// second returns AW_GO_ANGLE_USER_RIGHT.
			if( m_angleSubType == LEFT )
				return (int)LEFT_USER;
			if( m_angleSubType == RIGHT )
				return (int)RIGHT_USER;
			return 7;
		}

		//----------------------------------------------------------------------
		//  ConnectOutDirection
		//----------------------------------------------------------------------
		public override Direction ConnectOutDirection(int index)
		{
			Modul nModul = m_floorHandler.GetModul();
			ImageType LEFT;
			ImageType RIGHT;

			switch( nModul )
			{
				case Modul.TW:
					LEFT = ImageType.TW_GO_ANGLE_LEFT;
					RIGHT = ImageType.TW_GO_ANGLE_RIGHT;
					break;
				case Modul.AW:
					LEFT = ImageType.AW_GO_ANGLE_LEFT;
					RIGHT = ImageType.AW_GO_ANGLE_RIGHT;
					break;
				case Modul.HZ:
					LEFT = ImageType.HZ_GO_ANGLE_LEFT;
					RIGHT = ImageType.HZ_GO_ANGLE_RIGHT;
					break;
				case Modul.NG:
					LEFT = ImageType.NG_GO_ANGLE_LEFT;
					RIGHT = ImageType.NG_GO_ANGLE_RIGHT;
					break;
				default:
					LEFT = ImageType.TW_GO_ERROR;
					RIGHT = ImageType.TW_GO_ERROR;
					break;
			}

			// The index argument is not used; only side and sub type decide. Example: a left angle
			// gives dirOut on side 0 and dirIn on side 1.
			if (m_nSide==0 )		//default seite
			{
				if( m_angleSubType == LEFT )
					return Direction.dirOut;
				if( m_angleSubType == RIGHT )
					return Direction.dirIn;
			}
			else if( m_nSide == 1)		// bretagne seite
			{
				if( m_angleSubType == LEFT )
					return Direction.dirIn;
				if( m_angleSubType == RIGHT )
					return Direction.dirOut;
			}

			return Direction.dirNone;
		}

		//----------------------------------------------------------------------
		//  ConnectOut
		//  returns: PipeCollection
		//----------------------------------------------------------------------
		public override PipeCollection ConnectOut( GraphicObject_Base goBase, int index )
		{
			PipeCollection pipeCollectionNew;
			// The input is read before base.ConnectOut creates the output. Only index 0 fits the
			// single output slot, and both the input and the new output must be non-null for the
			// two link fields to be set.
			PipeCollection pipeCollectionOld = GetPipeCollectionIn();
			pipeCollectionNew = base.ConnectOut( goBase, index );

			// After these two assignments the incoming and outgoing collections reference each
			// other directly through their next and prev fields.
			pipeCollectionOld.m_nextPipeCollection = pipeCollectionNew;
			pipeCollectionNew.m_prevPipeCollection = pipeCollectionOld;
			return pipeCollectionNew;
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

			// Outside an Object grid, user knots, objects and other user angles may be dropped
			// here; every other class type is refused.
			switch( go.m_classType )
			{
				case ClassType.UserKnot:
					return true;
				case ClassType.Object:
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

	}
}
