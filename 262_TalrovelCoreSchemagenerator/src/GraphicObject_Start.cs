/*
 * Models a start element on a schema grid that takes no incoming pipes and has two outgoing slots,
 * linked to neighbouring start elements through a doubly linked chain in which some elements may
 * be fillers. The Get*StartElement methods let callers walk the chain either through fillers or
 * stopping at them. GetMainPipeCollection returns no pipe collection and instead adds every chain
 * member to the caller's list. The image index depends on the floor handler's module and the
 * filler flag.
 */
using System.Collections;
using System.Windows.Forms;
using Talrovel.Core.BauteilLibrary;

namespace Talrovel.Core.Schemagenerator
{
	public class GraphicObject_Start : GraphicObject_Base
	{
		private GraphicObject_Start				m_goPrevStartElement;
		private GraphicObject_Start				m_goNextStartElement;
		/// <summary>
		/// When true and a caller excludes fillers, this element reports no neighbours, so any walk
		/// stops here.
		/// </summary>
		public bool								m_bIsOnlyStartFiller;
		
		
		public GraphicObject_Start(IDropReceiver floorHandler, bool bIsOnlyStartFiller)
		{
			m_floorHandler = floorHandler;
			m_bIsOnlyStartFiller = bIsOnlyStartFiller;
			m_ownerType = floorHandler.GetHandlerGridType();
			m_goPrevStartElement = null;
			m_goNextStartElement = null;
			
			m_dragEffect = DragDropEffects.Copy;
			m_classType = ClassType.Start;
			m_nMaxInIndex = 0;
			// Two outgoing slots and none incoming, so ConnectIn never has a slot to fill.
			m_nMaxOutIndex = 2;
			
			//alloc the collections
			m_pipeCollectionOut = new PipeCollection[m_nMaxOutIndex];
			
			//clear everything
			ClearAll();
		}
		
		/// <summary>
		/// Links both directions at once; goStart must not be null, and the neighbours this element
		/// had before keep their links.
		/// </summary>
		public void SetNextStartElement(GraphicObject_Start goStart)
		{
			m_goNextStartElement = goStart;
			goStart.m_goPrevStartElement = this;
		}

		public void SetPrevStartElement(GraphicObject_Start goStart)
		{
			m_goPrevStartElement = goStart;
			goStart.m_goNextStartElement = this;
		}
		
		public GraphicObject_Start GetNextStartElement(bool bWithStartFillers)
		{
			// The check is on this element, not on the neighbour, so a non-filler still returns a
			// filler neighbour and the walk stops only once it reaches that filler.
			if (!bWithStartFillers &&  m_bIsOnlyStartFiller)
				return null;
			return m_goNextStartElement;
		}
		public GraphicObject_Start GetPrevStartElement(bool bWithStartFillers)
		{
			if (!bWithStartFillers && m_bIsOnlyStartFiller)
				return null;
			return m_goPrevStartElement;
		}
		/// <summary>
		/// Example: in chain A-F-B with F a filler, calling this on B with false steps to F, where
		/// F returns null, so F is the result; with true the result is A.
		/// </summary>
		public GraphicObject_Start GetFirstStartElement(bool bWithStartFillers)
		{
			GraphicObject_Start goStart = this;
			
			while (goStart.GetPrevStartElement(bWithStartFillers) != null)
				goStart = goStart.GetPrevStartElement(bWithStartFillers);
			
			return goStart;
		}
		
		public GraphicObject_Start GetLastStartElement(bool bWithStartFillers)
		{
			GraphicObject_Start goStart = this;
			
			while (goStart.GetNextStartElement(bWithStartFillers) != null)
				goStart = goStart.GetNextStartElement(bWithStartFillers);
			
			return goStart;
		}
						
		//methods overwritten from GraphicObject_Base
		
		public override PipeCollection GetMainPipeCollection(ref ArrayList goAdditionalObjectList)
		{			
			//add all HZ_GO_STRANDSTART
			goAdditionalObjectList.Add(this);
			// Walks the whole chain including fillers; this element is added once here and
			// skipped during the walk.
			GraphicObject_Start go = GetFirstStartElement(true);
			// Follows the field directly, so fillers are always included even though the start
			// point was found with fillers allowed.
			while (go != null)
			{
				if (go != this)
					goAdditionalObjectList.Add(go);
				go = go.m_goNextStartElement;
			}

			return null; // no pipecollection
		}

		public override int GetImageIndex()
		{
			// The modified and selected offsets shift the base image from GetIndex to its variant
			// images.
			return GetIndex() + m_nModifiedOffSet + m_nSelectedOffSet;
		}

		public override int GetIndex()
		{
			Modul typWerk = m_floorHandler.GetModul();
			ImageType imageTypeFiller;
			ImageType imageTypeStart;
			switch (typWerk)
			{
				case Modul.TW:
					imageTypeFiller = ImageType.TW_GO_STRAND_FILL;
					imageTypeStart = ImageType.TW_GO_STRAND_MID;
					break;
				case Modul.AW:
					imageTypeFiller = ImageType.AW_GO_STRAND_FILL;
					imageTypeStart = ImageType.AW_GO_STRAND_MID;
					break;
				case Modul.HZ:
					imageTypeFiller = ImageType.HZ_GO_STRAND_FILL;
					imageTypeStart = ImageType.HZ_GO_STRAND_MID;
					break;
				case Modul.NG:
					imageTypeFiller = ImageType.NG_GO_STRAND_FILL;
					imageTypeStart = ImageType.NG_GO_STRAND_MID;
					break;
				default:
					imageTypeFiller = ImageType.TW_GO_ERROR;
					imageTypeStart = ImageType.TW_GO_ERROR;
					break;
			}

			// An unknown module gives the error image for both kinds, so the filler flag then
			// makes no difference.
			if (m_bIsOnlyStartFiller)
				return (int)imageTypeFiller;
			else
				return (int)imageTypeStart;

		}

		public override void ConnectIn(PipeCollection pipeCollection, int index)
		{
			MessageBox.Show("GraphicObject_Start dont use ConnectIn!" );
		}

		public override Direction ConnectOutDirection(int index)
		{
			return Direction.dirOut;
		}
		public override bool BlockIt()
		{
			return true;
		}
		public override bool IsKnot()
		{
			return true;
		}
		public override bool IsLastKnot(PipeCollection pcRequest)
		{
			PipeCollection pc = null;
			bool bPcFound = false;
			// Finds which outgoing slot holds pcRequest; if pcRequest is null, an empty slot
			// matches, but the null check below then yields false.
			for (int i = 0; i < m_nMaxOutIndex; i++)
			{
				pc = GetPipeCollectionOut(i);
				if (pc == pcRequest)
				{
					bPcFound = true;
					break;
				}
			}
			// True only when the requested pipe is one of this element's own and ends at another
			// start element.
			if (bPcFound && (pc != null) && (pc.GraphicObjectOut.m_classType == ClassType.Start))
				return true;

			return false;
				
		}
		public override bool AllowDrop(GraphicObject_Base go)
		{
			if (go.m_classType == ClassType.Start)
				return true;
			return false;
		}
	}
}
