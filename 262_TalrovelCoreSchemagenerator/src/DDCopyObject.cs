/*
 * Holds a copy type that is fixed at construction and exposed read-only, beside two public integer
 * fields for a floor and cable number.
 */
namespace Talrovel.Core.Schemagenerator
{
    public class DDCopyObject
    {
        private CopyType m_copyType;

        public int m_FloorNr;
        public int m_CableNr;

        public DDCopyObject(CopyType copyType)
        {
            m_copyType = copyType;
        }
        public CopyType CopyType
        {
            get { return m_copyType; }
        }
    }
}
