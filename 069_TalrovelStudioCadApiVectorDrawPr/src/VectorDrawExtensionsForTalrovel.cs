/*
 * Converts formatting between CadApi and VectorDraw types: bounding boxes, line types, line
 * weights, colours and data profiles stored as XData. The paired From and To methods move data in
 * opposite directions: CopyFormatFrom and CopyXDataFrom write a CadGraphicObject's settings onto a
 * vdFigure, and CopyFormatTo and CopyXDataTo read them back. A null pen style or pen colour on a
 * figure means "by layer", and both directions keep to that rule.
 */
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.Colors;
using Talrovel.Studio.CadApi.CommandHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.VectorDrawProvider;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdValueObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider
{
    using System;
    using System.Windows.Input;

    using Talrovel.Studio.CadApi.GraphicPrimitives;

    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Professional.vdPrimaries;

    public static class VectorDrawExtensionsForTalrovel
    {
        /// <summary>
        /// Reads a VectorDraw.Geometry.Box and returns a CadApi bounding box
        /// </summary>
        public static BoundingBox AsCadBoundingBox(this VectorDraw.Geometry.Box box)
        {
            // Only the box's min and max corners are carried over, each through AsCadPoint.
            return new BoundingBox(box.GetvdMinPoint().AsCadPoint(),
                                   box.GetvdMaxPoint().AsCadPoint());
        }

        public static CadLineType AsCadLineType(this vdLineType lineType)
        {
            // Only the line type's name is carried over.
            return new CadLineType(lineType.Name.ToString());
        }

        /// <summary>
        /// Looks the name up in the document. If it is not found, a new line type is added that
        /// carries only the name, or a generated unique name when the CadApi name is null.
        /// </summary>
        public static vdLineType AsVDrawLineType(this CadLineType lineType, vdDocument doc)
        {
            var foundLineType = doc.LineTypes.FindName(lineType.Name);
            
            if (foundLineType == null)
            {
                vdLineType newlineType=doc.LineTypes.AddItem();
                newlineType.Name = lineType.Name ?? doc.LineTypes.GetUniqueName();
                return newlineType;
            }
            return foundLineType;
        }


        /// <summary>
        /// Exact, case-sensitive name match. Any unlisted name, "ByBlock" among them, falls to the
        /// default and becomes vdLnWtByBlock.
        /// </summary>
        public static VdConstLineWeight AsVdrawLineWeight(this CadLineWeight lineWeight)
        {
            switch (lineWeight.Name)
            {
                case "ByLayer":
                    return VdConstLineWeight.vdLnWtByLayer;
                case "LnWt013":
                    return VdConstLineWeight.vdLnWt013;
                case "LnWt015":
                    return VdConstLineWeight.vdLnWt015;
                case "LnWt018":
                    return VdConstLineWeight.vdLnWt018;
                case "LnWt020":
                    return VdConstLineWeight.vdLnWt020;
                case "LnWt025":
                    return VdConstLineWeight.vdLnWt025;
                case "LnWt030":
                    return VdConstLineWeight.vdLnWt030;
                case "LnWt035":
                    return VdConstLineWeight.vdLnWt035;
                case "LnWt040":
                    return VdConstLineWeight.vdLnWt040;
                case "LnWt050":
                    return VdConstLineWeight.vdLnWt050;
                case "LnWt053":
                    return VdConstLineWeight.vdLnWt053;
                case "LnWt060":
                    return VdConstLineWeight.vdLnWt060;
                case "LnWt070":
                    return VdConstLineWeight.vdLnWt070;
                case "LnWt080":
                    return VdConstLineWeight.vdLnWt080;
                case "LnWt090":
                    return VdConstLineWeight.vdLnWt090;
                case "LnWt100":
                    return VdConstLineWeight.vdLnWt100;
                case "LnWt106":
                    return VdConstLineWeight.vdLnWt106;
                case "LnWt120":
                    return VdConstLineWeight.vdLnWt120;
                case "LnWt140":
                    return VdConstLineWeight.vdLnWt140;
                case "LnWt158":
                    return VdConstLineWeight.vdLnWt158;
                case "LnWt200":
                    return VdConstLineWeight.vdLnWt200;
                case "LnWt211":
                    return VdConstLineWeight.vdLnWt211;
                default:
                    return VdConstLineWeight.vdLnWtByBlock;
            }
        }

        /// <summary>
        /// Reverse of AsVdrawLineWeight: each listed weight maps to the same-named CadLineWeight,
        /// and every other value becomes ByBlock.
        /// </summary>
        public static CadLineWeight AsCadLineWeight(this VdConstLineWeight lineWeight)
        {

            switch (lineWeight)
            {
                case VdConstLineWeight.vdLnWtByLayer:
                    return CadLineWeight.ByLayer;
                case VdConstLineWeight.vdLnWt013:
                    return CadLineWeight.LnWt013; 
                case VdConstLineWeight.vdLnWt015:
                    return CadLineWeight.LnWt015;
                case VdConstLineWeight.vdLnWt018:
                    return CadLineWeight.LnWt018;
                case VdConstLineWeight.vdLnWt020:
                    return CadLineWeight.LnWt020;
                case VdConstLineWeight.vdLnWt025:
                    return CadLineWeight.LnWt025;
                case VdConstLineWeight.vdLnWt030:
                    return CadLineWeight.LnWt030;
                case VdConstLineWeight.vdLnWt035:
                    return CadLineWeight.LnWt035;
                case VdConstLineWeight.vdLnWt040:
                    return CadLineWeight.LnWt040;
                case VdConstLineWeight.vdLnWt050:
                    return CadLineWeight.LnWt050;
                case VdConstLineWeight.vdLnWt053:
                    return CadLineWeight.LnWt053;
                case VdConstLineWeight.vdLnWt060:
                    return CadLineWeight.LnWt060;
                case VdConstLineWeight.vdLnWt070:
                    return CadLineWeight.LnWt070;
                case VdConstLineWeight.vdLnWt080:
                    return CadLineWeight.LnWt080;
                case VdConstLineWeight.vdLnWt090:
                    return CadLineWeight.LnWt090;
                case VdConstLineWeight.vdLnWt100:
                    return CadLineWeight.LnWt100;
                case VdConstLineWeight.vdLnWt106:
                    return CadLineWeight.LnWt106;
                case VdConstLineWeight.vdLnWt120:
                    return CadLineWeight.LnWt120;
                case VdConstLineWeight.vdLnWt140:
                    return CadLineWeight.LnWt140;
                case VdConstLineWeight.vdLnWt158:
                    return CadLineWeight.LnWt158;
                case VdConstLineWeight.vdLnWt200:
                    return CadLineWeight.LnWt200;
                case VdConstLineWeight.vdLnWt211:
                    return CadLineWeight.LnWt211;
                default:
                    return CadLineWeight.ByBlock;
            }
        }

        /// <summary>
        /// Writes a CadApi.Color into a VectorDraw color
        /// </summary>
        public static void AsVDrawColor(this CadColor cadColor, vdColor penColor)
        {
            // ByColor writes only the RGB channels, ByACI only the index, and ByBlock sets index
            // 0. ByLayer and every other method throw, so callers must handle by-layer colours
            // first, as CopyFormatFrom does by setting a null pen colour.
            if (cadColor.ColorMethod == ColorMethod.ByColor)
            {
                penColor.Red = cadColor.Red;
                penColor.Blue = cadColor.Blue;
                penColor.Green = cadColor.Green;
            
            }
            else if (cadColor.ColorMethod == ColorMethod.ByACI)
            {
                penColor.ColorIndex = cadColor.ColorIndex;
            }
            else if(cadColor.ColorMethod == ColorMethod.ByBlock)
            {
                penColor.ColorIndex = 0;
            }
            else
            {
                throw new NotImplementedException("Colors by other means then by ACI or RGB are not supported");
            }
        }

        /// <summary>
        /// Reads a VectorDraw color and returns a CadApi.Color
        /// </summary>
        public static CadColor AsCadColor(this vdColor penColor)
        {
            // A null pen means ByLayer. Otherwise all-zero RGB with a non-zero index reads as ACI,
            // all-zero RGB with index 0 reads as ByBlock, and any non-zero channel reads as
            // ByColor. So pure black with index 0 comes back as ByBlock, which matches the index 0
            // that AsVDrawColor writes for ByBlock.
            var cadColor = new CadColor();
            if (penColor == null)
            {
                return CadColor.ByLayer;
            }

            if (penColor.Red == 0 && penColor.Green == 0 && penColor.Blue == 0 && penColor.ColorIndex != 0)
            {
                cadColor.ColorMethod = ColorMethod.ByACI;
                cadColor.ColorIndex = penColor.ColorIndex;
                cadColor.Blue = 0;
                cadColor.Red = 0;
                cadColor.Green = 0;
            }
            else if (penColor.Red == 0 && penColor.Green == 0 && penColor.Blue == 0 && penColor.ColorIndex == 0)
            {
                cadColor.ColorMethod = ColorMethod.ByBlock;
                cadColor.ColorIndex = 0;
                cadColor.Red = 0;
                cadColor.Blue = 0;
                cadColor.Green = 0;
            }
            else
            {
                cadColor.ColorMethod = ColorMethod.ByColor;
                cadColor.ColorIndex = 0;
                cadColor.Red = penColor.Red;
                cadColor.Blue = penColor.Blue;
                cadColor.Green = penColor.Green;
            }

            return cadColor;
        }

        /// <summary>
        /// A named custom line type is resolved or created in doc and set as the pen style. Null,
        /// ByLayer, ByBlock and Continuous clear the pen style instead.
        /// </summary>
        public static void CopyFormatFrom(this vdFigure figure, CadGraphicObject cadObject, vdDocument doc, double dScale)
        {
            try
            {
                if (cadObject.CommonProperties.LineType != null
                    && CadLineType.ByLayer != cadObject.CommonProperties.LineType
                    && CadLineType.ByBlock != cadObject.CommonProperties.LineType
                    && CadLineType.Continuous != cadObject.CommonProperties.LineType)
                {

                        figure.PenStyle = cadObject.CommonProperties.LineType.AsVDrawLineType(doc);
                }
                else
                {
                    // Changes the source object too: its line type is rewritten to Continuous
                    // unless CommonProperties.ColorMethod is ByLayer, matching how CopyFormatTo
                    // reads a figure with no pen style back.
                    if (cadObject.CommonProperties.ColorMethod != ColorMethod.ByLayer)
                        cadObject.CommonProperties.LineType = CadLineType.Continuous;
                    else
                        cadObject.CommonProperties.LineType = CadLineType.ByLayer;

                    figure.PenStyle = null;
                }
            }
            catch
            {
                // Any exception while resolving the line type leaves the figure with no pen style,
                // and the colour and width steps still run.
                figure.PenStyle = null;
            }

            // A null pen colour stands for ByLayer; any other method gets a fresh vdColor filled
            // in by AsVDrawColor.
            if (cadObject.CommonProperties.Color.ColorMethod == ColorMethod.ByLayer)
            {
                figure.PenColor = null;
            }
            else
            {
                var penColor = new vdColor();
                cadObject.CommonProperties.Color.AsVDrawColor(penColor);
                figure.PenColor = penColor;
            }
            figure.PenWidth = cadObject.CommonProperties.LineweightInternalValue;
        }

        /// <summary>
        /// Line type is taken from the pen style if there is one; otherwise it is Continuous when a
        /// pen colour exists and ByLayer when none does. The colour is overwritten only when the
        /// figure has a pen colour, so a by-layer figure leaves the object's existing colour in
        /// place.
        /// </summary>
        public static void CopyFormatTo(this vdFigure figure, CadGraphicObject cadObject)
        {
            if (figure.PenStyle != null)
                cadObject.CommonProperties.LineType = figure.PenStyle.AsCadLineType();
            else if (figure.PenColor != null)
                cadObject.CommonProperties.LineType = CadLineType.Continuous;
            else
                cadObject.CommonProperties.LineType = CadLineType.ByLayer;

            if (figure.PenColor != null)
                cadObject.CommonProperties.Color = figure.PenColor.AsCadColor();

            cadObject.CommonProperties.LineweightInternalValue = figure.PenWidth;
        }

        /// <summary>
        /// Deletes the registered application entry named by the figure's first XData app name, and
        /// does nothing when the figure has none.
        /// </summary>
        private static void RemoveXDataUndoSafe(vdFigure figure)
        {
            var entDataProfileAppName = figure.GetXDataAppNameByIndex(0);
            if (string.IsNullOrEmpty(entDataProfileAppName) == false)
                figure.RegAppTable.Delete(figure.RegAppTable.FindName(entDataProfileAppName));
        }

        /// <summary>
        /// Clears the previous profile's registration first, then writes the new one; a null
        /// DataProfile leaves the figure with no profile.
        /// </summary>
        public static void CopyXDataFrom(this vdFigure figure, CadGraphicObject cadObject, vdDocument doc)
        {
            RemoveXDataUndoSafe(figure);

            var dataProfile = cadObject.DataProfile;
            if (dataProfile != null)
            {
                figure.RegAppTable.Add(new vdRegApp(dataProfile.Name));
                // Header entries: code 1001 holds the profile name and code 1000 the display name.
                figure.SetXData(dataProfile.Name,
                                    new vdXDataTypedValue(1001, dataProfile.Name),
                                    new vdXDataTypedValue(1000, dataProfile.DisplayName));

                foreach (var xDataArg in dataProfile.XData)
                {
                    // Each key/value pair is written as a group: 1002 "{", 1000 key, 1000 value,
                    // 1002 "}".
                    figure.AddXData(dataProfile.Name,
                                        new vdXDataTypedValue(1002, "{"),
                                        new vdXDataTypedValue(1000, xDataArg.Key),
                                        new vdXDataTypedValue(1000, xDataArg.Value),
                                        new vdXDataTypedValue(1002, "}"));
                }
            }
        }

        /// <summary>
        /// The profile name is read from entry 0 of the first app's XData. From index 1 on, each
        /// 1002 "{" entry marks a pair whose key is the next entry and whose value is the one after
        /// that. For [name, display, "{", k, v, "}"] the match is at index 2, giving key k from
        /// index 3 and value v from index 4.
        /// </summary>
        public static void CopyXDataTo(this vdFigure figure, CadGraphicObject cadObject)
        {
            if (figure.GetXDataAppNameByIndex(0) != null)
            {
                cadObject.DataProfile = new DataProfile(figure.GetXDataValue(figure.GetXDataAppNameByIndex(0), 0).Value.ToString());

                for (int i = 1; i < figure.XDataCount; i++)
                {
                    if (figure.GetXDataTypedValue(figure.GetXDataAppNameByIndex(0), i).TypeCode == 1002
                        && figure.GetXDataValue(figure.GetXDataAppNameByIndex(0), i).Value.ToString() == "{")
                    {
                        cadObject.DataProfile.XData.Add(figure.GetXDataValue(figure.GetXDataAppNameByIndex(0), i + 1).Value.ToString(),
                        figure.GetXDataValue(figure.GetXDataAppNameByIndex(0), i + 2).Value.ToString());
                    }
                }

            }
        }
        
    }
}
