/*
 * Keeps the pipe collections of one section in insertion order. Begin tracks the first
 * collection's entry object and End the latest one's exit object. Editable and SectionType read
 * and write the held SectionData, so replacing SectionData changes them too. The remaining methods
 * gather the graphic objects of all collections through AddAllGoToList, either for a caller's
 * highlight list or to set their Modified flag.
 */
using System.Collections;

/// <summary>
/// Section is the internal name for a part of the drawing/project (i.e. TW, TWW, TWZ)
/// 
/// To get all GraphicObject_Bases for highlighting, one has to know all 
/// pipecollections inside the pipecollections and the associated graphic objects
/// 
/// For modification, i.e. regeneration, we store all data for identification and regeneration
/// in this structure
/// </summary>

namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// Links all GraphicObject_Base objects for highlighting (EventHandling)
    /// </summary>
    public class Section
    {
        private ArrayList m_pipeCollectionList = new ArrayList();
        private GraphicObject_Base m_goBegin = null;
        private GraphicObject_Base m_goEnd = null;
        private SectionData m_sectionData = new SectionData();

        public Section()
        {
        }

        public bool Editable
        {
            get { return m_sectionData.m_bEditabble; }
            set { m_sectionData.m_bEditabble = value; }
        }

        public SectionType SectionType
        {
            get { return m_sectionData.m_sectionType; }
            set { m_sectionData.m_sectionType = value; }
        }
        public SectionData SectionData
        {
            get { return m_sectionData; }
            set { m_sectionData = value; }
        }

        public GraphicObject_Base Begin
        {
            get { return m_goBegin; }
            set { m_goBegin = value; }
        }
        public GraphicObject_Base End
        {
            // End has no setter; only AddNextPipeCollection moves it.
            get { return m_goEnd; }
        }

        /// <summary>
        /// Returns End as it was before this call, which is null on the first call. Example: adding
        /// A then B sets Begin to A.GraphicObjectIn and returns null, then returns
        /// A.GraphicObjectOut and leaves End at B.GraphicObjectOut.
        /// </summary>
        public GraphicObject_Base AddNextPipeCollection(PipeCollection pipeCollection)
        {
            // On the first add this overwrites Begin, even if the setter was used earlier.
            if (m_pipeCollectionList.Count == 0)
            {
                m_goBegin = pipeCollection.GraphicObjectIn;
            }
            m_pipeCollectionList.Add(pipeCollection);

            GraphicObject_Base retVal;
            if (m_goEnd != null)
            {
                retVal = m_goEnd;
            }
            else
            {
                retVal = null;
            }
            m_goEnd = pipeCollection.GraphicObjectOut;
            return retVal;
        }

        /// <summary>
        /// Appends to the caller's list without clearing it.
        /// </summary>
        public void GetGoForHighlight(ref ArrayList goHighlighted)
        {
            foreach (PipeCollection pipeCol in m_pipeCollectionList)
            {
                pipeCol.AddAllGoToList(ref goHighlighted);
            }
        }

        public void SetGoModify(bool bModified)
        {
            ArrayList goList = new ArrayList();
            foreach (PipeCollection pipeCol in m_pipeCollectionList)
            {
                pipeCol.AddAllGoToList(ref goList);
            }
            foreach (GraphicObject_Base go in goList)
            {
                go.Modified = bModified;
            }
        }
        /// <summary>
        /// Compares against a newly constructed SectionData. If the new data's
        /// m_bLengthFromDrawing, m_dLength and m_nAngleCount all equal those defaults, nothing
        /// changes; otherwise every gathered graphic object is marked modified.
        /// </summary>
        public void SetGoModifyAuto(SectionData sectionDataNew)
        {
            SectionData sectionDataOld = new SectionData();
            if (sectionDataNew.m_bLengthFromDrawing == sectionDataOld.m_bLengthFromDrawing &&
                sectionDataNew.m_dLength == sectionDataOld.m_dLength &&
                sectionDataNew.m_nAngleCount == sectionDataOld.m_nAngleCount)
            {
                return;
            }
            ArrayList goList = new ArrayList();
            foreach (PipeCollection pipeCol in m_pipeCollectionList)
            {
                pipeCol.AddAllGoToList(ref goList);
            }
            foreach (GraphicObject_Base go in goList)
            {
                go.Modified = true;
            }
        }

    }
}
