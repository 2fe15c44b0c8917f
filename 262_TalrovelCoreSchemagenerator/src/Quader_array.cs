/*
 * Holds a grid of building blocks addressed by column and row, and drives them through the layout
 * steps. adaptQuaderWidth gives each block its data, measures minimum widths and gives every block
 * in a column the column's largest. assemble then builds each block and attaches label text to
 * object and strand blocks, and closeConnections finishes their containers. InsertEmptyVertical
 * widens the grid by one spacer column, and TryFindInsertSpacePosition finds where object blocks
 * of different strands touch in a row.
 */
using System;
using System.Windows.Forms;


namespace Talrovel.Core.Schemagenerator
{
    public class Quader_Array
    {
        // Array Für die Einzelnen Quader der Strände
        private Quader_Base[,] m_qbArray;

        public Quader_Array(int X, int Y)
        {
            Xmax = X;
            Ymax = Y;
            m_qbArray = new Quader_Base[X, Y];
        }


        /// <summary>
        /// Changes only through InsertEmptyVertical; Ymax is fixed at construction.
        /// </summary>
        public int Xmax { get; private set; }

        public int Ymax { get; }


        /// <summary>
        /// Setzt die Steckenlängen der Quader nach Hand
        /// </summary>
        public void adaptQuaderWidth(DlgWizard_Prop_Data_Base data)
        {
            int newLeftWidth = -1;
            int newRightWidth = -1;

            for (int i = 0; i < Xmax; i++)
            {
                // These start at -1 so any measured width is larger; a column with no blocks keeps
                // -1 but then has no block to apply it to.
                int maxLeftWidthForStrand = -1;
                int maxRightWidthForStrand = -1;

                for (int j = 0; j < Ymax; j++)
                {
                    Quader_Base curQuader = get(i, j);

                    if (curQuader != null)
                    {
                        // Data must be set before measuring, since GetQuaderWidthMin assembles the
                        // block in measuring mode.
                        curQuader.SetPropData(data);
                        curQuader.GetQuaderWidthMin(ref newLeftWidth, ref newRightWidth);

                        if (newLeftWidth > maxLeftWidthForStrand)
                            maxLeftWidthForStrand = newLeftWidth;

                        if (newRightWidth > maxRightWidthForStrand)
                            maxRightWidthForStrand = newRightWidth;
                    }
                }
                // The second pass gives every block in the column the same widths. Example:
                // minimums (3,2) and (5,1) in one column set both blocks to left 5, right 2.
                for (int j = 0; j < Ymax; j++)
                {
                    Quader_Base curQuader = get(i, j);

                    if (curQuader != null)
                        curQuader.SetQuaderWidthAdapted(maxLeftWidthForStrand, maxRightWidthForStrand);
                }
            }
        }

        /// <summary>
        /// Quader on p[osition assemblieren
        /// </summary>
        public void assemble()
        {
            for (int i = 0; i < Xmax; i++)
            {
                for (int j = 0; j < Ymax; j++)
                {
                    Quader_Base curQuader = get(i, j);

                    if (curQuader != null)
                    {
                        curQuader.Assemble();
                        // The type letter decides the label: 'O' blocks get their text centred at
                        // the bottom, and 'S' blocks get it wrapped in dollar signs at the top,
                        // only when it is not empty. The cast relies on getType matching the
                        // block's class.
                        if (curQuader.getType() == 'O')
                        {
                            Q_RasterContainer rc = curQuader.RC;
                            Quader_Object qo = (Quader_Object)curQuader;

                            rc.setRaster_Text(qo.m_strDecText,
                                PosX.posCenter, 0,
                                PosY.posBottom,
                                9, qo);
                        }
                        else if (curQuader.getType() == 'S')
                        {
                            Q_RasterContainer rc = curQuader.RC;
                            Quader_Strand qs = (Quader_Strand)curQuader;
                            if (qs.m_strDecText != "")
                            {
                                rc.setRaster_Text("$" + qs.m_strDecText + "$",
                                PosX.posCenter, 0,
                                PosY.posTop,
                                -2, qs);
                            }

                        }
                    }
                }
            }
        }

        public void closeConnections()
        {
            for (int i = 0; i < Xmax; i++)
            {
                for (int j = 0; j < Ymax; j++)
                {
                    Quader_Base curQuader = get(i, j);

                    if (curQuader != null)
                    {
                        Q_RasterContainer rc = curQuader.RC;

                        if (rc != null)
                            rc.closeAllConnections(curQuader);

                    }
                }
            }
        }

        public void set(Quader_Base qb, int X, int Y)
        {
            m_qbArray[X, Y] = qb;
        }

        public Quader_Base get(int X, int Y)
        {
            return m_qbArray[X, Y];
        }

        /// <summary>
        /// Am längsten Zweig bündig unter der Sektions Quader setzen
        /// </summary>
        /// <param name="insertColumn"></param>
        public void InsertEmptyVertical(int insertColumn, Modul modul, StrandCollectionData mData)
        {
            // new quader array
            int oldX = m_qbArray.GetLength(0);
            int oldY = m_qbArray.GetLength(1);
            // The last row gets no spacer; it takes the block from the column to its left, so that
            // one object then sits in two columns, and insertColumn must be at least 1.
            int lastY = oldY - 1;
            Quader_Base[,] newQb = new Quader_Base[oldX + 1, oldY];

            for (int i = 0; i < oldX + 1; i++)
            {
                for (int j = 0; j < oldY; j++)
                {
                    // Columns left of the insert point keep their place, the insert column gets
                    // new blocks, and every later column moves one to the right. Example:
                    // inserting at 2 in a 4-column grid puts old column 2 at 3 and old column 3 at
                    // 4.
                    if (i < insertColumn)
                        newQb[i, j] = m_qbArray[i, j];
                    else if (i == insertColumn)
                    {
                        if (j != lastY)
                        {
                            // Each spacer takes the floor raster count of its row as its height,
                            // and width 5 on each side as both its minimum and its current width.
                            int floorCount = mData.m_objLevels.getFloorRasterCountFromIndex(j);

                            Quader_Empty newQ = new Quader_Empty(modul);
                            int spaceWidth = 5;
                            newQ.m_nMinWidthL = spaceWidth;
                            newQ.m_nMinWidthR = spaceWidth;
                            newQ.m_nWidthL = spaceWidth;
                            newQ.m_nWidthR = spaceWidth;
                            newQ.SetQuaderHeight(floorCount);
                            newQ.HelpString = "SPACE";

                            newQb[i, j] = newQ;
                        }
                        else
                        {
                            Quader_Base qVar = m_qbArray[i - 1, j];

                            newQb[i, j] = qVar;
                        }

                    }
                    else
                        newQb[i, j] = m_qbArray[i - 1, j];
                }
            }
            // Xmax is raised to match the new array; Ymax is unchanged.
            Xmax += 1;
            m_qbArray = newQb;
        }

        /// <summary>
        /// DeltaRotation des Objektstrandes löst ein Problem.
        /// </summary>
        /// <returns></returns>
        public int TryFindInsertSpacePosition()
        {
            int maxi = m_qbArray.GetLength(0);
            int maxj = m_qbArray.GetLength(1);


            // Row by row, nVal holds the strand index of the first object block in the current run
            // of adjacent object blocks; any other cell ends the run.
            for (int j = 0; j < maxj; j++)
            {
                int? nVal = null;

                for (int i = 0; i < maxi; i++)
                {
                    if (m_qbArray[i, j] is Quader_Object quaderObject)
                    {
                        if (!nVal.HasValue)
                            nVal = quaderObject.m_StrandIndex;
                        else
                        {
                            // Returns the column of the first object whose strand differs from the
                            // run's first. Example: a row with objects of strands 0, 0, 1 returns
                            // 2; with an empty cell between strands 0 and 1 the run restarts and
                            // nothing is found in that row.
                            if (quaderObject.m_StrandIndex != nVal)
                                return i;
                        }
                    }
                    else
                        nVal = null;
                }
            }
            // -1 when no row has object blocks of two strands side by side.
            return -1;
        }
    }
}
