/*
 * Added: the length data of one pipe section (written from its callers, no part holds it). By
 * default the length is taken from the drawing; Changed tells whether the user set other values.
 */
using System;

namespace Talrovel.Core.Schemagenerator
{
    [Serializable]
    public class SectionData
    {
        public bool m_bLengthFromDrawing = true;
        public double m_dLength;
        public int m_nAngleCount;
        public bool m_bEditabble = true;
        public SectionType m_sectionType;

        public void Copy(SectionData copyFrom)
        {
            m_bLengthFromDrawing = copyFrom.m_bLengthFromDrawing;
            m_dLength = copyFrom.m_dLength;
            m_nAngleCount = copyFrom.m_nAngleCount;
            m_bEditabble = copyFrom.m_bEditabble;
            m_sectionType = copyFrom.m_sectionType;
        }

        public bool Changed()
        {
            SectionData preset = new SectionData();
            return m_bLengthFromDrawing != preset.m_bLengthFromDrawing || m_dLength != preset.m_dLength || m_nAngleCount != preset.m_nAngleCount;
        }
    }
}
