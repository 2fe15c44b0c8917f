/*
 * Translates line types, line weights and colors between the Talrovel CAD format types and
 * VectorDraw. Line types go by name, line weights go through two switch tables, and colors go
 * through flags plus a color index that is shifted by one between the two numberings.
 */
using Talrovel.Core.CadApi.CadFormat;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.ExtensionMethods
{
    public static class VectorDrawExtensionsForTalrovel
    {
        public static CadLineType AsCadLineType(this vdLineType lineType)
        {
             // Only the name is used; the mapping from a name to a CadLineType lies in
             // CadLineTypes.
             return CadLineTypes.FromLineTypeName(lineType.Name);
        }

        public static vdLineType AsVDrawLineType(this CadLineType lineType, vdDocument doc)
        {
            // The Talrovel type becomes a name that is looked up in the given document's line type
            // table, so the result depends on what that document holds.
            return doc.LineTypes.FindName(CadLineTypes.GetLineTypeName(lineType));
        }

        public static VdConstLineWeight AsVdrawLineWeight(this CadLineWeight lineWeight)
        {
            // The values -3, -2 and -1 select the default, by-block and by-layer weights. Other
            // listed values map to the member with the same number, and any unlisted value falls
            // back to the default without failing: 25 gives vdLw25, and 26 gives vdLwDefault.
            switch (lineWeight.Value)
            {
                case -3: return VdConstLineWeight.vdLwDefault;
                case -2: return VdConstLineWeight.vdLwByBlock;
                case -1: return VdConstLineWeight.vdLwByLayer;
                case 0: return VdConstLineWeight.vdLw0;
                case 5: return VdConstLineWeight.vdLw5;
                case 9: return VdConstLineWeight.vdLw9;
                case 13: return VdConstLineWeight.vdLw13;
                case 15: return VdConstLineWeight.vdLw15;
                case 18: return VdConstLineWeight.vdLw18;
                case 20: return VdConstLineWeight.vdLw20;
                case 25: return VdConstLineWeight.vdLw25;
                case 30: return VdConstLineWeight.vdLw30;
                case 35: return VdConstLineWeight.vdLw35;
                case 40: return VdConstLineWeight.vdLw40;
                case 50: return VdConstLineWeight.vdLw50;
                case 53: return VdConstLineWeight.vdLw53;
                case 60: return VdConstLineWeight.vdLw60;
                case 70: return VdConstLineWeight.vdLw70;
                case 80: return VdConstLineWeight.vdLw80;
                case 90: return VdConstLineWeight.vdLw90;
                case 100: return VdConstLineWeight.vdLw100;
                case 106: return VdConstLineWeight.vdLw106;
                case 120: return VdConstLineWeight.vdLw120;
                case 140: return VdConstLineWeight.vdLw140;
                case 158: return VdConstLineWeight.vdLw158;
                case 200: return VdConstLineWeight.vdLw200;
                case 211: return VdConstLineWeight.vdLw211;
                default: return VdConstLineWeight.vdLwDefault; 
            }
        }

        public static CadLineWeight AsCadLineWeight(this VdConstLineWeight lineWeight)
        {
            // Inverse of the table above. An unlisted enum value yields DOCUMENTDEFAULT, the same
            // result as vdLwDefault.
            switch (lineWeight)
            {
                case VdConstLineWeight.vdLwByBlock: return CadLineWeights.ByBlock;
                case VdConstLineWeight.vdLwByLayer: return CadLineWeights.ByLayer;
                case VdConstLineWeight.vdLwDefault: return CadLineWeights.DOCUMENTDEFAULT;
                case VdConstLineWeight.vdLw0: return CadLineWeights.LW_0;
                case VdConstLineWeight.vdLw5: return CadLineWeights.LW_5;
                case VdConstLineWeight.vdLw9: return CadLineWeights.LW_9;
                case VdConstLineWeight.vdLw13: return CadLineWeights.LW_13;
                case VdConstLineWeight.vdLw15: return CadLineWeights.LW_15;
                case VdConstLineWeight.vdLw18: return CadLineWeights.LW_18;
                case VdConstLineWeight.vdLw20: return CadLineWeights.LW_20;
                case VdConstLineWeight.vdLw25: return CadLineWeights.LW_25;
                case VdConstLineWeight.vdLw30: return CadLineWeights.LW_30;
                case VdConstLineWeight.vdLw35: return CadLineWeights.LW_35;
                case VdConstLineWeight.vdLw40: return CadLineWeights.LW_40;
                case VdConstLineWeight.vdLw50: return CadLineWeights.LW_50;
                case VdConstLineWeight.vdLw53: return CadLineWeights.LW_53;
                case VdConstLineWeight.vdLw60: return CadLineWeights.LW_60;
                case VdConstLineWeight.vdLw70: return CadLineWeights.LW_70;
                case VdConstLineWeight.vdLw80: return CadLineWeights.LW_80;
                case VdConstLineWeight.vdLw90: return CadLineWeights.LW_90;
                case VdConstLineWeight.vdLw100: return CadLineWeights.LW_100;
                case VdConstLineWeight.vdLw106: return CadLineWeights.LW_106;
                case VdConstLineWeight.vdLw120: return CadLineWeights.LW_120;
                case VdConstLineWeight.vdLw140: return CadLineWeights.LW_140;
                case VdConstLineWeight.vdLw158: return CadLineWeights.LW_158;
                case VdConstLineWeight.vdLw200: return CadLineWeights.LW_200;
                case VdConstLineWeight.vdLw211: return CadLineWeights.LW_211;
                default: return CadLineWeights.DOCUMENTDEFAULT;
            }
        }

        /// <summary>
        /// Writes into the given vdColor instead of returning a value. A media color is checked
        /// first and is set from its red, green and blue parts with full opacity. After that,
        /// ByBlock, ByLayer and None are matched by their color map index before ordinary indices.
        /// </summary>
        public static void AsVDrawColor(this CadColor cadColor, VectorDraw.Professional.vdObjects.vdColor penColor)
        {
            if (cadColor.IsMediaColor)
            {
                penColor.SystemColor = System.Drawing.Color.FromArgb(cadColor.MediaColor.R, cadColor.MediaColor.G, cadColor.MediaColor.B);
            }
            else if (cadColor.ColorMapIndex == CadColors.ByBlock.ColorMapIndex)
            {
                penColor.ByBlock = true;
            }
            else if (cadColor.ColorMapIndex == CadColors.ByLayer.ColorMapIndex)
            {
                penColor.ByLayer = true;
            }
            else if (cadColor.ColorMapIndex == CadColors.None.ColorMapIndex)
            {
                penColor.ColorFlag = VectorDraw.Professional.vdObjects.vdColor.ColorType.NoColor;
            }

            else
            {
                // Talrovel index 0 becomes VectorDraw index 6, and every other index drops by one,
                // so 3 becomes 2.
                var autocadColorMapIndex = cadColor.ColorMapIndex;
                if(autocadColorMapIndex == 0)
                    autocadColorMapIndex = 6;
                else autocadColorMapIndex--;
                penColor.ByColorIndex = true;
                penColor.ColorIndex = (short)autocadColorMapIndex;
            }

        }

        public static CadColor AsCadColor(this VectorDraw.Professional.vdObjects.vdColor penColor)
        {
            // ByLayer is tested before ByBlock and NoColor, so a color with several flags set
            // returns the first match. The system color is never read.
            if (penColor.ByLayer)
                return CadColors.ByLayer;
            if (penColor.ByBlock)
                return CadColors.ByBlock;
            if (penColor.ColorFlag == VectorDraw.Professional.vdObjects.vdColor.ColorType.NoColor)
                return CadColors.None;

            // Reverses the shift above: VectorDraw index 6 becomes 0, and any other index rises by
            // one, so 2 becomes 3.
            var talrovelColorMapIndex = penColor.ColorIndex;
            if(talrovelColorMapIndex == 6)
                talrovelColorMapIndex = 0;
            else talrovelColorMapIndex++;
            return CadColors.FromColorMapIndex(talrovelColorMapIndex);
        }
    }
}
