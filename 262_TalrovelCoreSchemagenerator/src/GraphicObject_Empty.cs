/*
 * Represents an empty grid cell with one input and no outputs, facing up, that accepts drops of
 * objects, user knots and user angles. Its image depends only on the floor handler's module, with
 * 7 as fallback, plus the modified and selected offsets.
 */
using System;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// Summary description for GraphicObject_Empty.
	/// </summary>
	public class GraphicObject_Empty : GraphicObject_Base
	{
		//----------------------------------------------------------------------
		//  Konstruktor
		//----------------------------------------------------------------------
		public GraphicObject_Empty( IDropReceiver floorHandler  )
		{
			m_floorHandler = floorHandler;
			m_ownerType = floorHandler.GetHandlerGridType();
			m_classType = ClassType.Empty;
			m_nMaxInIndex = 1;
			// With no output slots the out array is never created. GetPipeCollectionOut returns
			// null for any non-negative index without touching it, and the output loop in ClearAll
			// runs zero times.
			m_nMaxOutIndex = 0;
			m_pipeCollectionIn = new PipeCollection[m_nMaxInIndex];
			m_Dir = Direction.dirUp;
			ClearAll();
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
			switch( nModul )
			{
				case Modul.TW:
					return 6;			// EmptyImage der TWL-Komponente
				case Modul.AW:
					return 69;			// EmptyImage der AWL-Komponente
				case Modul.HZ:
					return 131;			// EmptyImage der HZL-Komponente
				case Modul.NG:
					return 177;			// EmptyImage der NGL-Komponente
			}

			// An unrecognised module falls back to 7, the same value the base class returns.
			return 7;
		}

		//----------------------------------------------------------------------
		//  AllowDrop
		//----------------------------------------------------------------------
		public override bool AllowDrop( GraphicObject_Base go )
		{
			// No grid-type check comes first, unlike the object and user-element classes, so these
			// drops are accepted in an Object grid too.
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


	}
}
