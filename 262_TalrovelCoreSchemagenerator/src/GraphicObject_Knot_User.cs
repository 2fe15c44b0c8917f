/*
 * Represents a user-placed knot with one input and two outputs, where output 0 gets dirIn and
 * output 1 dirOut. Unlike the fixed knot it drags as a copy. It accepts drops of user knots,
 * objects and user angles, except in an Object grid. Its image depends only on the module.
 * IsLastKnot and FindLastKnotSection follow the fixed knot's rules, except that the input is also
 * checked for null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// Beliebiger Knoten. Dieser kann es einen Durchgangsknoten oder einen Filter oder einen Drehknoten realisieren.
	/// </summary>
	public class GraphicObject_Knot_User : GraphicObject_Base
	{
		public GraphicObject_Knot_User( IDropReceiver floorHandler  )
		{
			m_floorHandler = floorHandler;
			m_ownerType = floorHandler.GetHandlerGridType();
			m_classType = ClassType.UserKnot;
			m_nMaxInIndex = 1;
			m_nMaxOutIndex = 2;
			m_pipeCollectionIn = new PipeCollection[m_nMaxInIndex];
			m_pipeCollectionOut = new PipeCollection[m_nMaxOutIndex];
			// Copy marks drags of this element as copies; the base default is None.
			m_dragEffect = DragDropEffects.Copy;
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
			// The image depends on the module only; an unknown module falls back to 7.
			Modul nModul = m_floorHandler.GetModul();
			switch( nModul )
			{
				case Modul.TW:
					return 12;		// Image der TWL-Komponente
				case Modul.AW:
					return 75;		// Image der AWL-Komponente
				case Modul.HZ:
					return 137;		// Image der HZL-Komponente
				case Modul.NG:
					return 183;		// Image der NGL-Komponente
			}
			return 7;
		}

		//----------------------------------------------------------------------
		//  ConnectOutDirection
		//----------------------------------------------------------------------
		public override Direction ConnectOutDirection(int index)
		{
			// The index picks the direction: 0 gives dirIn, 1 gives dirOut, any other value
			// dirNone.
			switch( index )
			{
				case 0:
					return Direction.dirIn;
				case 1:
					return Direction.dirOut;
				default:
					return Direction.dirNone;
			}
		}

		//----------------------------------------------------------------------
		//  AllowDrop
		//----------------------------------------------------------------------
		public override bool AllowDrop( GraphicObject_Base go )
		{
			// Objektknoten kann man nicht rueckwärts drehen
			// Knoten darf man bewegen, wenn man will
			if ( m_ownerType == GridType.Object )
				return false;

			// Reached only outside an Object grid; the three listed class types are accepted and
			// all others are refused.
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

		//----------------------------------------------------------------------
		//  IsKnot
		//----------------------------------------------------------------------
		public override bool IsKnot()
		{
			return true;
		}

		//----------------------------------------------------------------------
		//  IsLastKnoten
		//----------------------------------------------------------------------
		public override bool IsLastKnot( PipeCollection pcRequest )
		{
			// pcRequest is ignored. The result is true only when output 0 is connected to an
			// Object, so an empty output 0 gives false.
			PipeCollection pcOut = GetPipeCollectionOut(0);
			if (!( pcOut == null || pcOut.GraphicObjectOut.m_classType != ClassType.Object))
				return true;
			return false;
		}

		//----------------------------------------------------------------------
		//  FindLastKnotSection
		//----------------------------------------------------------------------
		public override Section FindLastKnotSection( PipeCollection pcRequest )
		{
			// A request arriving through output 0 yields null at once.
			PipeCollection pcTemp = GetPipeCollectionOut(0);
			if ( pcTemp == pcRequest)
				return null;

			pcTemp = GetPipeCollectionOut(1);
			// Output 1 is checked before the input; an unconnected one is skipped.
			if ( pcTemp != null && pcTemp != pcRequest && pcTemp.Section!=null)
				return pcTemp.Section;
			// Here the input is null-checked, so an unconnected knot returns null instead of
			// reading its section.
			pcTemp = GetPipeCollectionIn();
			if ( pcTemp != null && pcTemp != pcRequest && pcTemp.Section!=null)
				return pcTemp.Section;
			return null;
		}
	}
}
