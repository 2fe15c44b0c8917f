/*
 * Models the floor table of a wizard step. The floor count, default height and lowest floor index
 * feed refreshFloors, which rebuilds m_rowList as label/height string rows, top floor first. The
 * height accessors reach a row by its position counted from the bottom. Because the fields are
 * public, a caller that changes them must call refreshFloors again, and that call resets every
 * height to the default.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Resources;

namespace Talrovel.Core.Schemagenerator
{
    public class DlgWizard_Floors_Data : System.ICloneable
    {
        public decimal m_nFloorCountValue;
        public decimal m_nDefaultHeightValue;
        /// <summary>
        /// Floor indices run from -m_nLowestFloorIndex upwards, and index 0 gets the strErdgeschoss
        /// label.
        /// </summary>
        public int m_nLowestFloorIndex;

        public System.Collections.ArrayList m_rowList;

        public DlgWizard_Floors_Data()
        {
            m_rowList = new System.Collections.ArrayList();
            m_nFloorCountValue = 4; // Default: 4
            m_nDefaultHeightValue = 2.80m;
            m_nLowestFloorIndex = 1; // Default: 1
            refreshFloors();
        }

        public void refreshFloors()
        {
            m_rowList.Clear();
            // Counts down from count - lowest - 1 to -lowest, so an integer count yields exactly
            // that many rows, highest index first. With the defaults 4 and 1 the indices are 2, 1,
            // 0, -1. The int cast truncates a fractional count.
            for (int i = (int)m_nFloorCountValue - m_nLowestFloorIndex - 1; i >= -m_nLowestFloorIndex; i--)
            {
                string[] sRow = new string[2];
                sRow[0] = GetFloorLabelFromIndex(i);
                sRow[1] = m_nDefaultHeightValue.ToString();
                m_rowList.Add(sRow);
            }
        }

        public string GetFloorLabelFromIndex(int nIndex)
        {
            string sLvl;
            // Positive indices put the number before strObergeschoss, and -1 takes
            // strUntergeschossKeller with no number. Lower indices put the absolute value before
            // strUntergeschoss, and 0 falls through to strErdgeschoss. For example, -2 gives "2"
            // followed by strUntergeschoss.
            if (nIndex > 0)
                sLvl = nIndex.ToString() + ResString.strObergeschoss;
            else if (nIndex == -1)
                sLvl = ResString.strUntergeschossKeller;
            else if (nIndex < 0)
                sLvl = Math.Abs(nIndex).ToString() + ResString.strUntergeschoss;
            else
                sLvl = ResString.strErdgeschoss;
            return sLvl;
        }

        /// <summary>
        /// Public limits and step values for callers; nothing in this class clamps the count or the
        /// heights to them.
        /// </summary>
        public static readonly int m_nMinFloorCount = 2;
        public static readonly int m_nMaxFloorCount = 99;
        public static readonly decimal m_nMinFloorHeight = 2.60m;
        public static readonly decimal m_nMaxFloorHeight = 6.00m;
        public static readonly decimal m_nDefaultIncrement = 0.02m;
        public static readonly int m_nDefaultDecimalPlaces = 2;

        /// <summary>
        /// With the defaults this gives -1, the index of the bottom row.
        /// </summary>
        public int getMinFloor()
        {
            return -m_nLowestFloorIndex;
        }

        public int getMaxFloor()
        {
            return (int)m_nFloorCountValue - m_nLowestFloorIndex;
        }

        public double getFloorHeight(int nIndex)
        {
            string[] row = new string[2];
            // nIndex counts rows from the bottom: 0 is the last row (the lowest floor) and Count -
            // 1 is the first. Any other value makes ArrayList throw ArgumentOutOfRangeException.
            // The text is parsed with the current culture, the same one decimal.ToString used to
            // write it.
            row = (string[])m_rowList[m_rowList.Count - nIndex - 1];

            return System.Double.Parse(row[1]);
        }
        public void setFloorHeight(int nIndex, double value)
        {
            string[] row = new string[2];
            row = (string[])m_rowList[m_rowList.Count - nIndex - 1];

            // Writes into the row array in place, so any object holding the same array, such as
            // one filled by Copy, sees the change.
            row[1] = value.ToString();
        }
        #region ICloneable Members

        public object Clone()
        {
            // The constructor first builds default rows, which are replaced by copies below.
            DlgWizard_Floors_Data clone = new DlgWizard_Floors_Data();
            clone.m_nDefaultHeightValue = m_nDefaultHeightValue;
            clone.m_nFloorCountValue = m_nFloorCountValue;
            clone.m_nLowestFloorIndex = m_nLowestFloorIndex;
            // The list and its string arrays are copied, so a height later set through either
            // object does not show in the other.
            clone.m_rowList = new ArrayList();
            foreach (string[] row in this.m_rowList)
            {
                clone.m_rowList.Add(row.Clone());
            }
            return clone;
        }
        public void Copy(DlgWizard_Floors_Data copyFrom)
        {
            m_nDefaultHeightValue = copyFrom.m_nDefaultHeightValue;
            m_nFloorCountValue = copyFrom.m_nFloorCountValue;
            m_nLowestFloorIndex = copyFrom.m_nLowestFloorIndex;

            m_rowList.Clear();
            foreach (string[] row in copyFrom.m_rowList)
            {
                // Adds the source's own arrays rather than copies, so a later height edit through
                // either object shows in both, unlike after Clone.
                m_rowList.Add(row);
            }
        }

        #endregion
    }
}
