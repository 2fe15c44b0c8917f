/*
 * Represents a text label in the raster that holds only a string and takes no part in connection
 * handling. The constructor marks it root connected and not highlighted. Every role query returns
 * false, its names are empty, its export text is null and cutUnusedConnections does nothing. The
 * preview is one fixed table entry drawn at LINKS, whatever subtype or angle was passed in.
 */
using System.Drawing.Drawing2D;
using System.Drawing;
using Talrovel.Core.BauteilLibrary;
using System.Drawing.Text;

namespace Talrovel.Core.Schemagenerator
{
    public class Q_RasterObj_Text : Q_RasterObj_Base
    {
        #region "Membervariablen"
        /// <summary>
        /// Label text from the constructor, exposed as a public field.
        /// </summary>
        public string m_strText;

        #endregion

        #region "Konstruktoren"
        public Q_RasterObj_Text(string strText, ImageSubType subType, Medium medium, int mediumIndex, Angle angle, bool bfixedHorz,
                                bool bfixedVert, string strHelp, Quader_Base parent)
                                : base(medium, mediumIndex, angle, bfixedHorz, bfixedVert, strHelp, parent)
        {
            this.m_strText = strText;
            // Set directly at creation rather than by any connection search.
            this.m_rootConnected = true;
            this.m_highLight = false;
        }
        #endregion

        #region "Services"
        public override Bitmap GetPreviewImage()
        {
            return MyGlobals.g_PreviewImage[248].getBitmap(Angle.LINKS);
       }

        public override string GetRealName()
        {
            return "";
        }

        public override string getTalrovelExportSymbolText(int X, int Y)
        {
            // Returns null rather than an empty string, so callers building export lines must
            // handle a missing entry.
            return null;
        }

        public override string getCPWSymbolName()
        {
            return "";
        }

        public override bool getPriority() { return false; }
        public override bool isInterface() { return false; }
        public override bool IsEndObject() { return false; }
        public override bool IsBeginObject() { return false; }

        public override bool IsKnot() { return false; }

        public override void cutUnusedConnections()
        {
        }

        #endregion
    }
}
