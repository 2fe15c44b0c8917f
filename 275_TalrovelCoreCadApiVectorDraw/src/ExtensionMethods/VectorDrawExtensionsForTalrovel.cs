/*
 * Line types are matched by name through CadLineTypes, line weights through switches over
 * VdConstLineWeight, and colours by writing into or reading from a vdColor pen. A line weight with
 * no listed counterpart falls back to the document default. Colour-map indices are shifted between
 * the two numbering schemes.
 */
using System.Windows.Media;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.VectorDraw;
using VectorDraw.Professional.ComponentModel;
using VectorDraw.Professional.Constants;
using Color = System.Drawing.Color;
using VdObject = VectorDraw.Professional.vdObjects.vdObject;

namespace Talrovel.Core.CadApi.VectorDraw.ExtensionMethods
{
    /// <summary>
    /// Two-way conversions between the Talrovel CAD format types and VectorDraw values for line
    /// types, line weights and colours.
    /// </summary>
    public static class VectorDrawExtensionsForTalrovel
    {
        /// <summary>
        /// Flag written and tested for CadColors.None; within this class only AsVDrawColor and
        /// AsCadColor use it.
        /// </summary>
        private const global::VectorDraw.Professional.vdObjects.vdColor.ColorType NoneColorFlag = (global::VectorDraw.Professional.vdObjects.vdColor.ColorType)198;

        /// <summary>
        /// Goes through the line type's name only; no other line-type property plays a part.
        /// </summary>
        public static CadLineType AsCadLineType(this global::VectorDraw.Professional.vdPrimaries.vdLineType lineType)
        {
            return CadLineTypes.FromLineTypeName(lineType.Name);
        }

        /// <summary>
        /// The name from CadLineTypes is looked up in doc's line-type table, so the result depends
        /// on which types doc already holds.
        /// </summary>
        public static global::VectorDraw.Professional.vdPrimaries.vdLineType AsVDrawLineType(this CadLineType lineType, global::VectorDraw.Professional.vdObjects.vdDocument doc)
        {
            return doc.LineTypes.FindName(CadLineTypes.GetLineTypeName(lineType));
        }

        /// <summary>
        /// Compares the CAD weight's integer Value against each VdConstLineWeight cast to int, so
        /// both sides must use the same numbering. A Value with no matching case, like
        /// DOCUMENTDEFAULT itself, yields DOCUMENTDEFAULT.
        /// </summary>
        public static VdConstLineWeight AsVdrawLineWeight(this CadLineWeight lineWeight)
        {
            switch (lineWeight.Value)
            {
                case (int)VdConstLineWeight.ByBlock:
                    return VdConstLineWeight.ByBlock;

                case (int)VdConstLineWeight.ByLayer:
                    return VdConstLineWeight.ByLayer;

                case (int)VdConstLineWeight.DOCUMENTDEFAULT:
                // The default label shares this branch, so its place among the cases does not
                // matter.
                default:
                    return VdConstLineWeight.DOCUMENTDEFAULT;

                case (int)VdConstLineWeight.Zero:
                    return VdConstLineWeight.Zero;

                case (int)VdConstLineWeight.LW005:
                    return VdConstLineWeight.LW005;

                case (int)VdConstLineWeight.LW009:
                    return VdConstLineWeight.LW009;

                case (int)VdConstLineWeight.LW013:
                    return VdConstLineWeight.LW013;

                case (int)VdConstLineWeight.LW015:
                    return VdConstLineWeight.LW015;

                case (int)VdConstLineWeight.LW018:
                    return VdConstLineWeight.LW018;

                case (int)VdConstLineWeight.LW020:
                    return VdConstLineWeight.LW020;

                case (int)VdConstLineWeight.LW025:
                    return VdConstLineWeight.LW025;

                case (int)VdConstLineWeight.LW030:
                    return VdConstLineWeight.LW030;

                case (int)VdConstLineWeight.LW035:
                    return VdConstLineWeight.LW035;

                case (int)VdConstLineWeight.LW040:
                    return VdConstLineWeight.LW040;

                case (int)VdConstLineWeight.LW050:
                    return VdConstLineWeight.LW050;

                case (int)VdConstLineWeight.LW053:
                    return VdConstLineWeight.LW053;

                case (int)VdConstLineWeight.LW060:
                    return VdConstLineWeight.LW060;

                case (int)VdConstLineWeight.LW070:
                    return VdConstLineWeight.LW070;

                case (int)VdConstLineWeight.LW080:
                    return VdConstLineWeight.LW080;

                case (int)VdConstLineWeight.LW090:
                    return VdConstLineWeight.LW090;

                case (int)VdConstLineWeight.LW100:
                    return VdConstLineWeight.LW100;

                case (int)VdConstLineWeight.LW106:
                    return VdConstLineWeight.LW106;

                case (int)VdConstLineWeight.LW120:
                    return VdConstLineWeight.LW120;

                case (int)VdConstLineWeight.LW140:
                    return VdConstLineWeight.LW140;

                case (int)VdConstLineWeight.LW158:
                    return VdConstLineWeight.LW158;

                case (int)VdConstLineWeight.LW200:
                    return VdConstLineWeight.LW200;

                case (int)VdConstLineWeight.LW211:
                    return VdConstLineWeight.LW211;
            }
        }

        /// <summary>
        /// Inverse of AsVdrawLineWeight; a weight outside the listed cases falls through to the
        /// DOCUMENTDEFAULT return after the switch.
        /// </summary>
        public static CadLineWeight AsCadLineWeight(this VdConstLineWeight lineWeight)
        {
            switch (lineWeight)
            {
                case VdConstLineWeight.ByBlock: return CadLineWeights.ByBlock;
                case VdConstLineWeight.ByLayer: return CadLineWeights.ByLayer;
                case VdConstLineWeight.DOCUMENTDEFAULT: return CadLineWeights.DOCUMENTDEFAULT;
                case VdConstLineWeight.Zero: return CadLineWeights.LW_0;
                case VdConstLineWeight.LW005: return CadLineWeights.LW_5;
                case VdConstLineWeight.LW009: return CadLineWeights.LW_9;
                case VdConstLineWeight.LW013: return CadLineWeights.LW_13;
                case VdConstLineWeight.LW015: return CadLineWeights.LW_15;
                case VdConstLineWeight.LW018: return CadLineWeights.LW_18;
                case VdConstLineWeight.LW020: return CadLineWeights.LW_20;
                case VdConstLineWeight.LW025: return CadLineWeights.LW_25;
                case VdConstLineWeight.LW030: return CadLineWeights.LW_30;
                case VdConstLineWeight.LW035: return CadLineWeights.LW_35;
                case VdConstLineWeight.LW040: return CadLineWeights.LW_40;
                case VdConstLineWeight.LW050: return CadLineWeights.LW_50;
                case VdConstLineWeight.LW053: return CadLineWeights.LW_53;
                case VdConstLineWeight.LW060: return CadLineWeights.LW_60;
                case VdConstLineWeight.LW070: return CadLineWeights.LW_70;
                case VdConstLineWeight.LW080: return CadLineWeights.LW_80;
                case VdConstLineWeight.LW090: return CadLineWeights.LW_90;
                case VdConstLineWeight.LW100: return CadLineWeights.LW_100;
                case VdConstLineWeight.LW106: return CadLineWeights.LW_106;
                case VdConstLineWeight.LW120: return CadLineWeights.LW_120;
                case VdConstLineWeight.LW140: return CadLineWeights.LW_140;
                case VdConstLineWeight.LW158: return CadLineWeights.LW_158;
                case VdConstLineWeight.LW200: return CadLineWeights.LW_200;
                case VdConstLineWeight.LW211: return CadLineWeights.LW_211;
            }
            return CadLineWeights.DOCUMENTDEFAULT;
        }

        /// <summary>
        /// Writes into the given pen instead of returning a new one. A media colour is checked
        /// first and wins over any colour-map index. Otherwise the index selects ByBlock, ByLayer,
        /// foreground, the none flag or an indexed colour, checked in that order.
        /// </summary>
        public static void AsVDrawColor (this CadColor cadColor, global::VectorDraw.Professional.vdObjects.vdColor penColor)
        {
            if (cadColor.IsMediaColor)
            {
                System.Windows.Media.Color color = cadColor.MediaColor;
                // Color.FromArgb with three arguments sets alpha to 255, so any transparency in
                // the media colour is not carried over.
                penColor.SystemColor = Color.FromArgb(color.R, color.G, color.B);
            }
            else if (cadColor.ColorMapIndex == CadColors.ByBlock.ColorMapIndex)
            {
                penColor.ByBlock = true;
            }
            else if (cadColor.ColorMapIndex == CadColors.ByLayer.ColorMapIndex)
            {
                penColor.ByLayer = true;
            }
            else if (cadColor.ColorMapIndex == CadColors.Foreground.ColorMapIndex)
            {
                penColor.IsForGround = true;
            }
            else if (cadColor.ColorMapIndex == CadColors.None.ColorMapIndex)
            {
                penColor.ColorFlag = NoneColorFlag; // There is no explicit _ByNone_ value in vectorDraw.
            }
            else
            {
                // Index 0 becomes 6 and any other index is lowered by one: CAD index 3 gives
                // ColorIndex 2, and CAD index 0 gives 6.
                penColor.ByColorIndex = true;
                int mappedColorIndex = cadColor.ColorMapIndex;
                if (0 == mappedColorIndex) mappedColorIndex = 6;
                else --mappedColorIndex;
                penColor.ColorIndex = (short) mappedColorIndex;
            }
        }

        /// <summary>
        /// Flags are tested before the index, ByLayer first, so a pen with both ByLayer and ByBlock
        /// set reads as ByLayer. No branch reads SystemColor, so a pen holding a system colour is
        /// converted through its ColorIndex.
        /// </summary>
        public static CadColor AsCadColor(this global::VectorDraw.Professional.vdObjects.vdColor penColor)
        {
            if (penColor.ByLayer) return CadColors.ByLayer;
            if (penColor.ByBlock) return CadColors.ByBlock;
            if (penColor.IsForGround) return CadColors.Foreground;
            if (penColor.ColorFlag == NoneColorFlag) return CadColors.None;
            // Vectordraw uses an offset of +1!
            int colorMapIndex = penColor.ColorIndex;
            // Reverses the shift in AsVDrawColor: ColorIndex 6 gives 0 and any other is raised by
            // one, so ColorIndex 2 gives CAD index 3.
            if (6 == colorMapIndex)
                colorMapIndex = 0;
            else
                ++colorMapIndex;
            return CadColors.FromColorMapIndex(colorMapIndex);
        }
    }
}
