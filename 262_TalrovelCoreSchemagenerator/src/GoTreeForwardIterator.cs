using System;
using System.Collections;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// TreeIterator 'Vorwärts'
	/// </summary>
	class GoTreeForwardIterator
	{
		GraphicObject_Base m_goBegin;

		public GoTreeForwardIterator( GraphicObject_Base go )
		{
			m_goBegin = go;
		}

		public IEnumerator GetEnumerator()
		{
			// The stack is last-in first-out, so the walk is depth first: whatever is pushed last
			// is handled next.
			Stack goAndIndexQueue = new Stack();
			goAndIndexQueue.Push( new GoAndIndex( m_goBegin, 0 ) );

			while (goAndIndexQueue.Count != 0)
			{
				GoAndIndex goAndIndexTemp = (GoAndIndex)goAndIndexQueue.Pop();
				// Index (wird jedes mal neu gesetzt)
				int nIndex = goAndIndexTemp.m_nIndex;
				// GraphicObject holen
				GraphicObject_Base goTemp = goAndIndexTemp.m_go;
				// The node itself is yielded before its outgoing pipe contents, so callers see a
				// knot before the pipe elements behind it.
				yield return goTemp;

				// Ausgangspipe
				PipeCollection pipeCollectionTemp = goTemp.GetPipeCollectionOut( nIndex );

				// Wenn es mehr als nur einen Ausgang gibt, setzte Wert vor
				if (goTemp.GetPipeCollectionOut( nIndex + 1  ) != null )
				{
					// Pushed before the downstream node so that output 0's branch is walked to its
					// end first and output nIndex+1 of this node is resumed afterwards.
					goAndIndexQueue.Push( new GoAndIndex( goTemp, nIndex + 1 ) );
				}

				if ( pipeCollectionTemp != null )
				{
					// Anzuschliessenden Wert holen und in Stack legen
					GraphicObject_Base goOut = pipeCollectionTemp.GraphicObjectOut;
					// The node at the end of the pipe is pushed last and so is visited right after
					// the pipe's own elements are yielded.
					goAndIndexQueue.Push( new GoAndIndex( goOut, 0 ) );

					// Pipe elements are yielded after the pushes; the stack is already set up for
					// when enumeration resumes.
					foreach( GraphicObject_Base go in pipeCollectionTemp )
					{
						yield return go;
					}
				}
			}
		}
	}

	//----------------------------------------------------------------------
	//  Liefert wirklich die PIPECOLLECTION
	//----------------------------------------------------------------------
	class PipeCollectionTreeForwardIterator
	{
		GraphicObject_Base m_goBegin;

		public PipeCollectionTreeForwardIterator( GraphicObject_Base go )
		{
			m_goBegin = go;
		}

		public IEnumerator GetEnumerator()
		{
			Stack goAndIndexQueue = new Stack();
			goAndIndexQueue.Push( new GoAndIndex( m_goBegin, 0 ) );

			while (goAndIndexQueue.Count != 0)
			{
				GoAndIndex goAndIndexTemp = (GoAndIndex)goAndIndexQueue.Pop();
				// Index (wird jedes mal neu gesetzt)
				int nIndex = goAndIndexTemp.m_nIndex;
				// GraphicObject holen
				GraphicObject_Base goTemp = goAndIndexTemp.m_go;

				// Ausgangspipe
				PipeCollection pipeCollectionTemp = goTemp.GetPipeCollectionOut( nIndex );

				// Wenn es mehr als nur einen Ausgang gibt, setzte Wert vor
				if (goTemp.GetPipeCollectionOut( nIndex + 1  ) != null )
				{
					// Same order as the forward iterator: the sibling output waits under the
					// downstream branch.
					goAndIndexQueue.Push( new GoAndIndex( goTemp, nIndex + 1 ) );
				}

				if ( pipeCollectionTemp != null )
				{
					// Anzuschliessenden Wert holen und in Stack legen
					GraphicObject_Base goOut = pipeCollectionTemp.GraphicObjectOut;
					goAndIndexQueue.Push( new GoAndIndex( goOut, 0 ) );
					// Only pipe collections are yielded here, never the nodes themselves; a node
					// with no outputs contributes nothing.
					yield return pipeCollectionTemp;
				}
			}
		}
	}

	//----------------------------------------------------------------------
	//  Iterator nur für Druck
	//----------------------------------------------------------------------
	class AllTreeForwardIterator
	{
		GraphicObject_Base m_goBegin;
		int nIndex;
		int m_nStartIndex;

		public AllTreeForwardIterator( GraphicObject_Base go, int startIndex )
		{
			m_goBegin = go;
			nIndex = startIndex;
			m_nStartIndex = startIndex;
		}

		public IEnumerator GetEnumerator()
		{
			Stack goAndIndexQueue = new Stack();
			// Starts at the given output index rather than 0, so printing can begin with one
			// branch of the start node.
			goAndIndexQueue.Push( new GoAndIndex( m_goBegin, m_nStartIndex ) );

			while (goAndIndexQueue.Count != 0)
			{
				GoAndIndex goAndIndexTemp = (GoAndIndex)goAndIndexQueue.Pop();
				// Index (wird jedes mal neu gesetzt)
				nIndex = goAndIndexTemp.m_nIndex;
				// GraphicObject holen
				GraphicObject_Base goTemp = goAndIndexTemp.m_go;
				yield return goTemp;

				// Ausgangspipe
				PipeCollection pipeCollectionTemp = goTemp.GetPipeCollectionOut( nIndex );


				// Wenn es mehr als nur einen Ausgang gibt, setzte Wert vor
				if ( goTemp != m_goBegin && goTemp.GetPipeCollectionOut( nIndex + 1  ) != null )
					goAndIndexQueue.Push( new GoAndIndex( goTemp, nIndex + 1 ) );

				if ( pipeCollectionTemp != null )
				{
					// Anzuschliessenden Wert holen und in Stack legen
					GraphicObject_Base goOut = pipeCollectionTemp.GraphicObjectOut;
					goAndIndexQueue.Push( new GoAndIndex( goOut, 0 ) );


					foreach( GraphicObject_Base go in pipeCollectionTemp )
					{
						yield return go;
					}

					// Fillers come after all pipe elements of the same collection.
					foreach( GraphicObject_PipeFiller pipeFiller in pipeCollectionTemp.m_FillerList )
					{
						yield return pipeFiller;
					}

				}
			}
		}
	}
}
