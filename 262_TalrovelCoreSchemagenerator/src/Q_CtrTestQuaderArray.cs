/*
 * Draws a Quader_Array as a labelled grid of 20-pixel cells, printing each block's type in its
 * cell and shading the current cell. Hovering shows the block's tooltip. Moving or clicking with
 * the left button held over another cell selects it and passes the new block to the single
 * registered receiver. Column and row numbers fill the first row and column, so cell (i, j) starts
 * at ((i+1)*20, (j+1)*20).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    public partial class Q_CtrTestQuaderArray : UserControl
    {
        /// <summary>
        /// This is both the cell size and the width of the label margin.
        /// </summary>
        private static readonly int m_posDist = 20;

        private static readonly System.Drawing.Font m_font = new System.Drawing.Font("Microsoft Sans Serif", 10);  // normale Schrift

        private Quader_Array m_qArray; // array der Quader, die in diesem Control angezeigt werden
        private int m_yMaxPos;
        private int m_xMaxPos;
        private ToolTip m_myToolTip;
        private IQ_CtrTestQuaderReceiver m_receiver;

        private Quader_Base m_curQuader;
        private int m_curQuaderX;
        private int m_curQuaderY;

        public Q_CtrTestQuaderArray(Quader_Array qArray, int curQuaderX, int curQuaderY)
        {
            InitializeComponent();

            m_qArray = qArray;
            // These are the bottom and right grid edges. With Ymax 3, the last line is at 20*(3+1)
            // = 80, because the cells start one step in.
            m_yMaxPos = m_posDist * (m_qArray.Ymax + 1);
            m_xMaxPos = m_posDist * (m_qArray.Xmax + 1);
            m_myToolTip = new ToolTip();

            // The starting cell is shaded from the first paint, but m_curQuader stays null until a
            // left-button pick.
            m_curQuader = null;
            m_curQuaderX = curQuaderX;
            m_curQuaderY = curQuaderY;
        }
        // registriert einfach nur den Receiver.
        public void RegisterReceiver(IQ_CtrTestQuaderReceiver receiver)
        {
            // Only one receiver is kept, and a new call replaces the earlier one.
            m_receiver = receiver;
        }

        // Bild der Quaderzeichen erstellen
        // Bei dieser Funktion gibt's nix zu basteln, nur zeichnen.
        private void Q_CtrTestQuaderArray_Paint(object sender, PaintEventArgs e)
        {
            int posX = m_posDist;
            int posY = m_posDist;
            SolidBrush sbFG = new SolidBrush(System.Drawing.SystemColors.WindowText);
            SolidBrush sbBG = new SolidBrush(Color.Wheat);
            // The current cell is shaded first so that grid lines and text stay visible on top of
            // it.
            e.Graphics.FillRectangle(sbBG, (m_curQuaderX + 1) * m_posDist, (m_curQuaderY + 1) * m_posDist, m_posDist, m_posDist);
            // Each column pass draws its vertical line and writes the column number in the label
            // row above.
            for (int i = 0; i < m_qArray.Xmax; i++)
            {
                posY = m_posDist;
                // Gitter
                e.Graphics.DrawLine(Pens.Brown, posX, posY, posX, m_yMaxPos);
                // Text oben
                e.Graphics.DrawString(i.ToString(), m_font, sbFG, posX, posY - m_posDist);

                for (int j = 0; j < m_qArray.Ymax; j++)
                {
                    // Horizontal lines and row numbers are drawn only during the first column
                    // pass, so each is drawn once.
                    if (i == 0)
                    {
                        // Gitter
                        e.Graphics.DrawLine(Pens.Brown, posX, posY, m_xMaxPos, posY);
                        // Text links
                        e.Graphics.DrawString(j.ToString(), m_font, sbFG, posX - m_posDist, posY);
                    }
                    Quader_Base q = m_qArray.get(i, j);
                    if (q != null)
                        e.Graphics.DrawString(q.getType().ToString(), m_font, sbFG, posX, posY);

                    posY += m_posDist;
                }
                posX += m_posDist;
            }
            // These two lines close the grid at its bottom and right edges.
            e.Graphics.DrawLine(Pens.Brown, m_posDist, m_yMaxPos, m_xMaxPos, m_yMaxPos);
            e.Graphics.DrawLine(Pens.Brown, m_xMaxPos, m_posDist, m_xMaxPos, m_yMaxPos);
            sbFG.Dispose();
            sbBG.Dispose();
        }

        private void Q_CtrTestQuaderArray_MouseMove(object sender, MouseEventArgs e)
        {
            // The lookup also changes the selection while the left button is held, so dragging
            // picks cells.
            Quader_Base quader = getQuaderFromMousePos(e);
            if (quader != null)
            {
                m_myToolTip.SetToolTip(this, quader.getToolTip());
            }
            else
                m_myToolTip.RemoveAll();
        }

        private Quader_Base getQuaderFromMousePos(MouseEventArgs e)
        {
            int mousePosX, mousePosY;
            // For example, X = 65 gives 65/20 - 1 = 2. Positions in the label margin give -1 and
            // are rejected below.
            mousePosX = e.X / m_posDist - 1; // 1 links und unten ist kein Quader vorhanden
            mousePosY = e.Y / m_posDist - 1;
            if (mousePosX < m_qArray.Xmax && mousePosY < m_qArray.Ymax && mousePosX >= 0 && mousePosY >= 0)
            {
                Quader_Base q = m_qArray.get(mousePosX, mousePosY);
                if (e.Button == MouseButtons.Left)
                {
                    // The receiver is told only when the pick moves to a different cell. An empty
                    // cell is still selected and reported, with null.
                    if (mousePosX != m_curQuaderX || mousePosY != m_curQuaderY)
                    {
                        m_curQuader = q;
                        m_curQuaderX = mousePosX;
                        m_curQuaderY = mousePosY;
                        Invalidate();
                        if (m_receiver != null)
                            m_receiver.OnChangeQuader(q);
                    }
                }
                return q;
            }
            return null;
        }

        private void Q_CtrTestQuaderArray_Load(object sender, EventArgs e)
        {
        }

        private void Q_CtrTestQuaderArray_MouseClick(object sender, MouseEventArgs e)
        {
            // The call is made for its selection side effect, and the returned block is not used.
            Quader_Base quader = getQuaderFromMousePos(e);
        }
    }
}
