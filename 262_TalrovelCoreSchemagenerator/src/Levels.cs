/*
 * Added: the levels (floors) of the building as the wizard gives them (written from their callers,
 * no part holds them). A grid row of the schematic is one level high: row 0 is the roof row above
 * the levels, rows 1..n the levels in list order, the last row the central building, both of the
 * base level's height. A raster cell is 0.2 m (as the transfer's size check counts), so a 2.80 m
 * level is 14 rasters high.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    [Serializable]
    public class LevelData
    {
        public double m_dFloorHeight;
        public Distribution m_nDistribution;
        public string m_strLevelLabel;

        /// <summary>Label of floor nIndex (0 ground floor, above numbered upper floors, below basements).</summary>
        public string GetLevelName(int nIndex, int nFrom, int nTo)
        {
            if (nIndex > 0)
                return nIndex.ToString() + ResString.strObergeschoss;
            if (nIndex == -1)
                return ResString.strUntergeschossKeller;
            if (nIndex < 0)
                return Math.Abs(nIndex).ToString() + ResString.strUntergeschoss;
            return ResString.strErdgeschoss;
        }

        public void setLevelLabel(int nIndex, int nFrom, int nTo)
        {
            m_strLevelLabel = GetLevelName(nIndex, nFrom, nTo);
        }
    }

    [Serializable]
    public class Level
    {
        public LevelData m_objLevelData;

        public Level(LevelData objLevelData)
        {
            m_objLevelData = objLevelData;
        }
    }

    [Serializable]
    public class Levels
    {
        public static readonly double m_dRasterSize = 0.2;
        public ArrayList m_LevelList = new ArrayList();
        public double m_dBaseLevelHeight;

        public Levels(double dBaseLevelHeight)
        {
            m_dBaseLevelHeight = dBaseLevelHeight;
        }

        public void AddLevel(Level objLevel)
        {
            m_LevelList.Add(objLevel);
        }

        int m_xMin, m_yMin, m_yMax, m_nScroll;

        /// <summary>Clip limits of the strand view; the labels stand left of xMin, one per floor row from yMin on.</summary>
        public void setDrawLimits(int xMin, int xMax, int yMin, int yMax, int nScroll)
        {
            m_xMin = xMin;
            m_yMin = yMin;
            m_yMax = yMax;
            m_nScroll = nScroll;
        }

        /// <summary>Draws the floor labels in the column left of the strands, in the strands' floor order.</summary>
        public void PaintFloorLabels(ref PaintEventArgs e)
        {
            int nY = m_yMin - m_nScroll;
            foreach (Level objLevel in m_LevelList)
            {
                if (nY >= m_yMin && nY < m_yMax)
                    TextRenderer.DrawText(e.Graphics, objLevel.m_objLevelData.m_strLevelLabel, SystemFonts.DefaultFont,
                        new Rectangle(0, nY, m_xMin, Handler_Strand.m_nRectHeight), SystemColors.ControlText, TextFormatFlags.VerticalCenter);
                nY += Handler_Strand.m_nRectAndDistHeight;
            }
        }

        /// <summary>Height in rasters of grid row nIndex.</summary>
        public int getFloorRasterCountFromIndex(int nIndex)
        {
            double dHeight = m_dBaseLevelHeight;
            if (nIndex >= 1 && nIndex <= m_LevelList.Count)
                dHeight = ((Level)m_LevelList[nIndex - 1]).m_objLevelData.m_dFloorHeight;
            return (int)Math.Round(dHeight / m_dRasterSize);
        }
    }
}
