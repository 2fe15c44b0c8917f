/*
 * Represents a fixed branching knot with one input and two outputs: output 0 keeps the current
 * direction and output 1 turns up. Its image depends on the module and on whether m_nSide is 0.
 * IsLastKnot and FindLastKnotSection look at the attached pipe collections. They tell whether the
 * knot leads into an object and which neighbouring section answers a request. The knot keeps the
 * base drag effect None and the base AllowDrop, which refuses every drop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// Summary description for GraphicObject_Knot.
	/// </summary>
	public class GraphicObject_Knot : GraphicObject_Base
	{
		public GraphicObject_Knot( IDropReceiver floorHandler  )
		{
			m_floorHandler = floorHandler;
			m_ownerType = floorHandler.GetHandlerGridType();
			m_classType = ClassType.Knot;
			m_nMaxInIndex = 1;
			// The tree iterators walk both outputs, because they push index 1 whenever
			// GetPipeCollectionOut(1) is non-null.
			m_nMaxOutIndex = 2;
			m_pipeCollectionIn = new PipeCollection[m_nMaxInIndex];
			m_pipeCollectionOut = new PipeCollection[m_nMaxOutIndex];
			ClearAll();
		}

		//----------------------------------------------------------------------
		//  m_nSide (Front or Back)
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
					// Side 0 picks the first image of each pair; every other side value picks the
					// second.
					if (m_nSide==0)
						return 10;		// Image der TWL-Komponente
					else
						return 11;		// Image der TWL-Komponente
				case Modul.AW:
					if (m_nSide==0)
						return 73;		// Image der AWL-Komponente
					else
						return 74;		// Image der AWL-Komponente
				case Modul.HZ:
					if (m_nSide==0)
						return 135;		// Image der HZL-Komponente
					else
						return 136;		// Image der HZL-Komponente
				case Modul.NG:
					if (m_nSide==0)
						return 181;		// Image der NGL-Komponente
					else
						return 182;		// Image der NGL-Komponente
			}
			return 7;
		}

		//----------------------------------------------------------------------
		//  ConnectOutDirection
		//----------------------------------------------------------------------
		public override Direction ConnectOutDirection(int index)
		{
			// Example: index 1 gives dirUp; indices beyond the two outputs give dirNone.
			switch( index )
			{
				case 0:
					return Direction.dirHold;
				case 1:
					return Direction.dirUp;
				default:
					return Direction.dirNone;
			}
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
			// pcRequest is ignored here. The knot counts as last only when output 0 is connected
			// and the element it leads to is an Object; an empty output 0 gives false.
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
			// A request coming from output 0 gets no section, so only the branch or the input can
			// answer.
			PipeCollection pcTemp = GetPipeCollectionOut(0);
			if ( pcTemp == pcRequest)
				return null;

			pcTemp = GetPipeCollectionOut(1);
			// Output 1 and the input are tried in that order; the first one with a section that is
			// not the requesting pipe wins. An unconnected output 1 is skipped; the input must be connected.
			if ( pcTemp != null && pcTemp != pcRequest && pcTemp.Section!=null)
				return pcTemp.Section;
			pcTemp = GetPipeCollectionIn();
			if ( pcTemp != pcRequest && pcTemp.Section!=null)
				return pcTemp.Section;
			return null;
		}
	}
}
