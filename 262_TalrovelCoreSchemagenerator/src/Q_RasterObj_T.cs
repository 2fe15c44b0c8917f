/*
 * Models a junction symbol in the raster grid. Its symbol is chosen by an image subtype and an
 * angle. The preview bitmap and the exported symbol name are both read from the current subtype.
 * cutUnusedConnections may replace that subtype with a pipe or angle variant, so preview and
 * export reflect the trimmed shape only after it has run.
 */
using System;
using System.Drawing;
using Talrovel.Core.BauteilLibrary;

namespace Talrovel.Core.Schemagenerator
{
    public class Q_RasterObj_T : Q_RasterObj_Base
    {
        #region "Membervariablen"
        /// <summary>
        /// Selects both the preview table slot and, through its enum name, the exported symbol
        /// name; only the change helpers below replace it.
        /// </summary>
        private ImageSubType m_imgSubType;
        #endregion

        #region "Konstruktoren"
        public Q_RasterObj_T(ImageSubType subType, Medium medium, int mediumIndex, Angle angle, bool bfixedHorz,
                             bool bfixedVert, string strHelp, Quader_Base parent)
                                : base(medium, mediumIndex, angle, bfixedHorz, bfixedVert, strHelp, parent)
        {
            this.m_imgSubType = subType;
        }

        #endregion

        #region "Services"
        public override Bitmap GetPreviewImage()
        {
            // The enum's integer value is used directly as the index into the global preview
            // table, and the current angle selects the rotated bitmap.
            return MyGlobals.g_PreviewImage[(int)this.m_imgSubType].getBitmap(this.m_angle);
        }

        public override string getCPWSymbolName()
        {
            string strSymbolName = this.m_imgSubType.ToString();
            // Drops everything up to and including the first underscore, so "X_Y" becomes "Y";
            // without an underscore IndexOf gives -1, the count becomes 0 and the whole name is
            // kept.
            strSymbolName = strSymbolName.Remove(0, strSymbolName.IndexOf('_') + 1);
            return strSymbolName;
        }

        public override string getTalrovelExportSymbolText(int X, int Y)
        {
            string symName = this.getCPWSymbolName();
            // The legacy format is a semicolon list of name, X, Y, angle and medium, using the
            // default string form of each value.
            if (!MyGlobals.g_newExportVersion)
                return symName + ";" + X + ";" + Y + ";" + this.m_angle + ";" + this.Medium;
            else
                return this.generateNewExportString(symName, X, Y);

        }

        public override void cutUnusedConnections()
        {
            Q_RasterObj_Base ro1, ro2;
            this.getHorzConnectedRos(out ro1, out ro2);
            Q_RasterObj_Base ro3, ro4;
            this.getVertConnectedRos(out ro3, out ro4);

            // Mask of root-connected neighbours: ro2 adds 1 and ro1 adds 2 (horizontal pair), ro3
            // adds 4 and ro4 adds 8 (vertical pair); a neighbour that is null or not root
            // connected adds nothing.
            int sumCon = 0;
            if (ro2 != null)
                if (ro2.RootConnected) sumCon |= 1;
            if (ro1 != null)
                if (ro1.RootConnected) sumCon |= 2;
            if (ro3 != null)
                if (ro3.RootConnected) sumCon |= 4;
            if (ro4 != null)
                if (ro4.RootConnected) sumCon |= 8;

            // Only the mask values listed under each angle rewrite the symbol, and every other
            // combination keeps it unchanged; for example, at LINKS a mask of 3 (only ro1 and ro2)
            // turns it into a pipe at RECHTS.
            switch (this.m_angle)
            {
                case Angle.LINKS:
                    switch (sumCon)
                    {
                        case 4: break;
                        case 3: changeImageSubTypeToPipe(Angle.RECHTS); break;
                        case 5: changeImageSubTypeToAngle(Angle.UNTEN); break;
                        case 6: changeImageSubTypeToAngle(Angle.RECHTS); break;
                    }
                    break;
                case Angle.RECHTS:
                    switch (sumCon)
                    {
                        case 3: changeImageSubTypeToPipe(Angle.RECHTS); break;
                        case 5: changeImageSubTypeToAngle(Angle.UNTEN); break;
                        case 9: changeImageSubTypeToAngle(Angle.LINKS); break;
                        case 10: changeImageSubTypeToAngle(Angle.OBEN); break;
                    }
                    break;
                case Angle.OBEN:
                    switch (sumCon)
                    {
                        case 5: changeImageSubTypeToAngle(Angle.UNTEN); break;
                        case 9: changeImageSubTypeToAngle(Angle.LINKS); break;
                        case 12: changeImageSubTypeToPipe(Angle.OBEN); break;
                    }
                    break;
                case Angle.UNTEN:
                    switch (sumCon)
                    {
                        case 6: changeImageSubTypeToAngle(Angle.RECHTS); break;
                        case 10: changeImageSubTypeToAngle(Angle.OBEN); break;
                        case 12: changeImageSubTypeToPipe(Angle.OBEN); break;
                    }
                    break;
            }
        }

        private void changeImageSubTypeToPipe(Angle newAngle)
        {
            // Subtype and angle change together, so preview and export always see a matching pair.
            this.m_imgSubType = getNewImageSubTypePipe(this.m_imgSubType);
            this.m_angle = newAngle;
        }
        private void changeImageSubTypeToAngle(Angle newAngle)
        {
            this.m_imgSubType = getImageSubTypeAngle(this.m_imgSubType);
            this.m_angle = newAngle;
        }
        private void changeImageSubTypeToT(Angle newAngle)
        {
            this.m_imgSubType = getImageSubTypeT(this.m_imgSubType);
            this.m_angle = newAngle;
        }

        public override bool IsKnot()
        {
            return true;
        }
        #endregion
    }
}
