/*
 * A preview control that draws a Q_ExpandedQuaderArray as a grid of 20-pixel icons, one per raster
 * cell, and shows a tooltip for the cell under the mouse. SetNewExpandedQuaderArray stores the
 * array, resizes the control and builds an off-screen bitmap with cratePreviewBitmap. Paint only
 * copies that bitmap, so the bitmap must be rebuilt whenever the array or the checkbox changes.
 * One column on the left and one row on top stay empty, and the mouse lookup subtracts that offset
 * again. Every mouse move is also forwarded to the parent interface.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    public partial class Q_CtrExpandedQuaderArray : UserControl
    {
        private static readonly int m_nIconWidth = 20;          // Größe der Icons
        private static readonly int m_nIconHeight = 20;
        /// <summary>
        /// The static initializer reads the global preview table when the type is first used, so
        /// that table must already be filled by then.
        /// </summary>
        private static readonly Bitmap m_bmpEmpty= MyGlobals.g_PreviewImage[(int)ImageSubType.G_Leer].getBitmap(Angle.RECHTS);   // leeres Vorschaubild

        private Bitmap m_bmpPreviewImage;           // Vorschaubild

        private int m_nImageWidth;                  // Breite des Vorschaubilds (in Pixel)
        private int m_nImageHeight;                 // Höhe des Vorschaubilds (in Pixel)

        private int m_nMaxIndexX;                   // maximaler Index
        private int m_nMaxIndexY;

        private Q_ExpandedQuaderArray m_eqa;

        /// <summary>
        /// Receives every mouse move over this control, whether or not a cell is hit.
        /// </summary>
        private readonly I_CtrExpandedQuaderParent m_ICtrExpandedQuaderParent;
        private readonly System.Windows.Forms.ToolTip m_myToolTip;

        private CheckBox checkBoxDoNotCut;

        public Q_CtrExpandedQuaderArray(I_CtrExpandedQuaderParent ctrExpandedQuaderParent)
        {
            InitializeComponent();
            m_ICtrExpandedQuaderParent = ctrExpandedQuaderParent;

            m_eqa = null;

            m_myToolTip = new System.Windows.Forms.ToolTip();
            m_myToolTip.IsBalloon = false;
            m_myToolTip.ShowAlways = true;
            Disposed += (sender, e) => m_myToolTip.Dispose();

            // WinForms sends no mouse input to a disabled control, so tooltips and forwarding
            // start only once Enabled is set to true.
            Enabled = false;

            // The hidden checkbox keeps its unchecked default unless it is set in code, so objects
            // not connected to the root are blanked by default.
            checkBoxDoNotCut.Visible = false;
        }

        public void SetNewExpandedQuaderArray(Q_ExpandedQuaderArray eqa)
        {
            m_eqa = eqa;

            m_nMaxIndexX = eqa.m_nMaxIndexX;
            m_nMaxIndexY = eqa.m_nMaxIndexY;

            // One extra icon per axis leaves room for the empty first column and row. For example,
            // m_nMaxIndexX 4 gives a width of (4+1)*20 = 100 pixels.
            m_nImageWidth = (m_nMaxIndexX + 1) * m_nIconWidth;
            m_nImageHeight = (m_nMaxIndexY + 1) * m_nIconHeight;

            Width = m_nImageWidth;
            Height = m_nImageHeight;
            // The bitmap is rebuilt before Refresh so that the next Paint shows the new array.
            cratePreviewBitmap();
            Refresh();
        }

        private void cratePreviewBitmap()
        {
            if (m_bmpPreviewImage != null)
            {
                m_bmpPreviewImage.Dispose();
            }
            m_bmpPreviewImage = new System.Drawing.Bitmap(m_nImageWidth, m_nImageHeight);
            Graphics gPreviewImage = Graphics.FromImage(m_bmpPreviewImage);

            Q_Raster q_Raster;
            int nX = m_nIconWidth;
            int nY;
            System.Collections.ArrayList al;
            // Drawing starts one icon in from the left (nX) and one icon down (nY), which matches
            // the -1 offset in getQRasterFromMousePos.
            for (int i = 0; i < m_nMaxIndexX; i++)
            {
                nY = 0;
                nY = m_nIconHeight; // first row is empty
                for (int j = 0; j < m_nMaxIndexY; j++)
                {
                    q_Raster = m_eqa.getQRaster(i, j);
                    // A cell with no raster is drawn with the empty image.
                    if (q_Raster == null)
                    {
                        gPreviewImage.DrawImage(m_bmpEmpty, nX, nY, m_nIconWidth, m_nIconHeight);
                    }
                    else
                    {
                        q_Raster.getRasterObjList(out al);
                        // All objects of a cell are drawn into the same square in list order, so
                        // later objects cover earlier ones.
                        foreach (Q_RasterObj_Base villa in al)
                        {
                            bool testRootConnected = villa.RootConnected;
                            // The checkbox forces every object visible. Otherwise, objects not
                            // connected to the root are drawn as the empty image.
                            if(checkBoxDoNotCut.Checked)
                            {
                                testRootConnected = true;
                            }
                            if (testRootConnected)
                            {
                                Bitmap x = villa.GetPreviewImage();
                                gPreviewImage.DrawImage(x, nX, nY, m_nIconWidth, m_nIconHeight);

                                // The highlight overlay goes on top of the object and is rotated
                                // to the object's own angle.
                                if (villa.HighLight)
                                {
                                    gPreviewImage.DrawImage(MyGlobals.g_PreviewImage[(int)ImageSubType.HIGHLIGHT].getBitmap(villa.Angle), nX, nY, m_nIconWidth, m_nIconHeight);
                                }
                            }
                            else
                            {
                                gPreviewImage.DrawImage(m_bmpEmpty, nX, nY, m_nIconWidth, m_nIconHeight);
                            }
                        }
                    }
                    nY += m_nIconHeight;
                }
                nX += m_nIconWidth;
            }
            // Only the Graphics is released; the bitmap is kept for Paint.
            gPreviewImage.Dispose();
        }

        private void Q_CtrExpandedQuaderArray_Paint(object sender, PaintEventArgs e)
        {
            // Before the first array is set there is no bitmap, so nothing is drawn.
            if (m_eqa != null)
            {
                e.Graphics.DrawImage(m_bmpPreviewImage, 0, 0);
            }
        }

        private Q_Raster getQRasterFromMousePos(MouseEventArgs e)
        {
            int mousePosX, mousePosY;
            // For example, X = 45 gives 45/20 - 1 = 1. Any position in the first 20 pixels gives
            // -1, which clears the tooltip and returns null.
            mousePosX = e.X / m_nIconWidth - 1; // 1 links und unten ist kein Quader vorhanden
            mousePosY = e.Y / m_nIconHeight - 1;
            if (mousePosX < 0 || mousePosX > m_nMaxIndexX) // außerhalb links, rechts => vorhandene Tipps löschen
            {
                m_myToolTip.RemoveAll();
                return null;
            }
            if (mousePosY < 0 || mousePosY > m_nMaxIndexY) // außerhalb oben, unten => vorhandene Tipps löschen
            {
                m_myToolTip.RemoveAll();
                return null;
            }
            return m_eqa.getQRaster(mousePosX, mousePosY);
        }

        private void Q_CtrExpandedQuaderArray_MouseMove(object sender, MouseEventArgs e)
        {
            // The parent is notified before the lookup, so it also sees moves outside the grid.
            m_ICtrExpandedQuaderParent.ReceiveMouseMoveFromCtrExpandedQuaderParent(e);

            Q_Raster qraster = getQRasterFromMousePos(e);
            if (qraster != null)
            {
                ArrayList al;
                qraster.getRasterObjList(out al);
                if (al.Count > 0)
                {
                    string str = "";
                    str = qraster.getCellTooltipInfo();
                    // A tooltip is shown only for text longer than one character. Empty cells and
                    // shorter texts clear all tips.
                    if (str.Length > 1)
                    {
                        m_myToolTip.SetToolTip(this, str);
                    }
                    else
                        m_myToolTip.RemoveAll();
                }
                else
                    m_myToolTip.RemoveAll();
            }
            else
                m_myToolTip.RemoveAll();
        }

        private void Q_CtrExpandedQuaderArray_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void checkBoxDoNotCut_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the checkbox changes which objects are drawn, so the bitmap is rebuilt and
            // repainted.
            cratePreviewBitmap();
            Refresh();
        }
    }
}
