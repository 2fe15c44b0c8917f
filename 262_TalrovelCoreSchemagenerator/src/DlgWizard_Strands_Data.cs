/*
 * Builds the strand table of a wizard step. refreshStrands turns m_nStrandCountValue and a name
 * prefix into rows of a numbered label and a default name, and getStrandLabel returns the name
 * column of one row. Changing the count or prefix has no effect until refreshStrands runs again,
 * and that call discards edited names.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Resources;

namespace Talrovel.Core.Schemagenerator
{
    public class DlgWizard_Strands_Data : System.ICloneable
    {
        public decimal m_nStrandCountValue;

        /// <summary>
        /// Read from ResString when the type initializes; each object's prefix starts as this value
        /// and can be changed on its own.
        /// </summary>
        public static readonly string m_strDefaultStrandPrefixPreset = ResString.strStrand;
        public string m_strDefaultStrandPrefix;

        public static readonly string m_strLeft = ResString.strLeft;
        public static readonly string m_strRight = ResString.strRight;

        public System.Collections.ArrayList m_rowList;

        public DlgWizard_Strands_Data()
        {
            m_rowList = new System.Collections.ArrayList();
            m_nStrandCountValue = 4; // Default: 4
            m_strDefaultStrandPrefix = m_strDefaultStrandPrefixPreset;
            refreshStrands();
        }

        public void refreshStrands()
        {
            m_rowList.Clear();
            // Compares an int to a decimal, so a count of 3.5 makes rows 1 to 3, and no row equals
            // the count to get m_strRight. With a count of 1 the first test wins, so the single
            // row gets only m_strLeft. Example for 4: labels "1" + m_strLeft, "2", "3", "4" +
            // m_strRight, with names prefix + " 1" through prefix + " 4".
            for (int i = 1; i <= m_nStrandCountValue; i++)
            {
                string[] sRow = new string[2];
                sRow[0] = i.ToString();
                if (i == 1)
                {
                    sRow[0] = i.ToString() + m_strLeft;
                }
                else if (i == m_nStrandCountValue)
                {
                    sRow[0] = i.ToString() + m_strRight;
                }
                else
                {
                    sRow[0] = i.ToString();
                }
                
                sRow[1] = m_strDefaultStrandPrefix + " " + i.ToString();
                m_rowList.Add(sRow);
            }
        }

        public static readonly int m_nMinStrandCount = 1;
        public static readonly int m_nMaxStrandCount = 99;

        public int getStrandLabelCount()
        {
            return m_rowList.Count;
        }

        public string getStrandLabel(int nIndex)
        {
            string[] row = new string[2];
            // nIndex is zero-based from the first strand; a value outside 0..Count-1 makes
            // ArrayList throw ArgumentOutOfRangeException.
            row = (string[])m_rowList[nIndex];

            return row[1];
        }

        #region ICloneable Members

        public object Clone()
        {
            DlgWizard_Strands_Data clone = new DlgWizard_Strands_Data();

            clone.m_nStrandCountValue = m_nStrandCountValue;
            clone.m_strDefaultStrandPrefix = m_strDefaultStrandPrefix;
            // new ArrayList(list) copies only the references, so the clone shares its row arrays
            // with the original, unlike DlgWizard_Floors_Data.Clone.
            clone.m_rowList = new ArrayList(this.m_rowList);
            return clone;
        }
        /// <summary>
        /// Also shares the source's row arrays, so edits to a row through either object show in
        /// both.
        /// </summary>
        public void Copy(DlgWizard_Strands_Data copyFrom)
        {
            m_nStrandCountValue = copyFrom.m_nStrandCountValue;
            m_strDefaultStrandPrefix = copyFrom.m_strDefaultStrandPrefix;
            m_rowList.Clear();
            foreach (string[] row in copyFrom.m_rowList)
            {
                m_rowList.Add(row);
            }
        }

        #endregion
    }
}
