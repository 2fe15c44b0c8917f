/*
 * Added: one stack entry of the tree iterators (written from its callers, no part holds it): a
 * graphic object and the output index to continue with.
 */
namespace Talrovel.Core.Schemagenerator
{
    class GoAndIndex
    {
        public GraphicObject_Base m_go;
        public int m_nIndex;

        public GoAndIndex(GraphicObject_Base go, int nIndex)
        {
            m_go = go;
            m_nIndex = nIndex;
        }
    }
}
