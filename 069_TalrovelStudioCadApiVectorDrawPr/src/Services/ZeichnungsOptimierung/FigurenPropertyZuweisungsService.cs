/*
 * Writes colors and layers onto VectorDraw figures. SetFigureColor passes the figure's existing
 * color objects to AsVDrawColor: always the pen color, and the hatch fill and the dimension line,
 * extension line and text colors when present. For MText it also strips \C color codes from the
 * text. SetFigureToLayer creates and registers the layer when no layer of that name exists.
 * SetLayerColor refuses ByBlock and ByLayer with an InvalidUserOperationException before it copies
 * the system color.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.VectorDraw.ExtensionMethods;
using System;
using System.Text;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung
{
    // 086's older CadColor (Talrovel.Studio.CadApi) would hide 184's, which CadColors and the rules hand in.
    using CadColor = Talrovel.Core.CadApi.CadFormat.CadColor;

    internal class FigurenPropertyZuweisungsService : IFigurenPropertyZuweisungsService
    {
        public void SetFigureColor(IvdFigure figure, CadColor color)
        {
            color.AsVDrawColor(figure.PenColor);

            var hatchFigure = figure as IvdHatchFigure;
            if (hatchFigure != null && hatchFigure.HatchProperties != null)
                color.AsVDrawColor(hatchFigure.HatchProperties.FillColor);

            var mTextFigure = figure as IvdMText;
            if (mTextFigure != null && mTextFigure.TextString != null)
                RemoveTextColorInformation(mTextFigure);

            var dimensionFigure = figure as IvdDimension;
            if (dimensionFigure != null)
            {
                if (dimensionFigure.DimLineColor != null)
                    color.AsVDrawColor(dimensionFigure.DimLineColor);
                if (dimensionFigure.ExtLineColor != null)
                    color.AsVDrawColor(dimensionFigure.ExtLineColor);
                if (dimensionFigure.TextColor != null)
                    color.AsVDrawColor(dimensionFigure.TextColor);
            }
        }

        public void SetFigureToLayer(vdDocument vdDocument, IvdFigure figure, string layerName)
        {
            // A null from FindName means the layer is missing; the new layer is added to the
            // document before it is assigned, so the figure never refers to an unregistered layer.
            var layer = vdDocument.Layers.FindName(layerName);
            if (layer == null)
            {
                layer = new vdLayer(vdDocument, layerName);
                vdDocument.Layers.AddItem(layer);
            }

            figure.Layer = layer;
        }

        public void SetLayerColor(vdDocument vdDocument, vdLayer layer, CadColor color)
        {
            if (color == CadColors.ByBlock || color == CadColors.ByLayer)
                throw new InvalidUserOperationException("Einem Layer darf nicht die Farbe VonBlock oder VonLayer zugewiesen werden", false);

            // Only SystemColor is copied into the layer's existing pen color.
            layer.PenColor.SystemColor = color.SystemColor;
        }

        void RemoveTextColorInformation(IvdMText mTextFigure)
        {
            string text = mTextFigure.TextString;
            // Quick pre-check: text without any \C or \c is left untouched and not rewritten. The
            // check ignores case, so text that holds only a lowercase \c still goes through
            // RemoveInformation.
            if (text.IndexOf(@"\C", StringComparison.CurrentCultureIgnoreCase) < 0)
            {
                return;
            }
            text = RemoveInformation(text);
            mTextFigure.TextString = text;
        }

        /// <summary>
        /// Inside braces, removes \C followed by its digits and its terminating semicolon, and keeps
        /// every other backslash code.
        /// Example: "{\C1;x}" becomes "{x}". Lowercase \c is not removed here, and nested braces
        /// are not tracked.
        /// </summary>
        string RemoveInformation(string text)
        {
            // The state has three flags: inside braces, a backslash seen and held back, and inside
            // a \C code whose digits and semicolon are being dropped.
            bool insideMTextControlString = false;
            bool maybeInControlString = false;
            bool isInControlStringOfInterest = false;

            StringBuilder stringBuilder = new StringBuilder();
            foreach (char c in text)
            {
                // The brace itself still falls through to the code below and is kept in the
                // output.
                if (c == '{')
                {
                    insideMTextControlString = true;
                }
                else if (c == '}')
                {
                    insideMTextControlString = false;
                }

                if (insideMTextControlString)
                {
                    // The backslash is held back until the next character shows which code it
                    // starts. The check on maybeInControlString keeps a doubled backslash, because
                    // the second one restores the held backslash and then appends itself.
                    if (c == '\\' && !maybeInControlString)
                    {
                        maybeInControlString = true;
                        continue;
                    }
                    else if (maybeInControlString)
                    {
                        maybeInControlString = false;

                        if (c == 'C')
                        {
                            isInControlStringOfInterest = true;
                            continue;
                        }

                        // This is not a \C code, so the held backslash is restored before the
                        // current character.
                        stringBuilder.Append('\\');
                    }

                    if (isInControlStringOfInterest)
                    {
                        // A \C code without a semicolon ends at its first non-digit, which is
                        // kept: "{\C3x}" becomes "{x}".
                        if (char.IsDigit(c))
                        {
                            continue;
                        }
                        isInControlStringOfInterest = false;
                        if (c == ';')
                        {
                            continue;
                        }
                    }
                }
                stringBuilder.Append(c);
            }
            return stringBuilder.ToString();
        }
    }
}
