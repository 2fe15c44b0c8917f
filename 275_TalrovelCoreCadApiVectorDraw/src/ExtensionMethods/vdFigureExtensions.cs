using System.IO;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.CadApi.VectorDraw.ExtensionMethods
{
    /// <summary>
    /// Extension methods for <see cref="vdFigure"/>.
    /// </summary>
    internal static class vdFigureExtensions
    {
        /// <summary>
        /// Copy the format from a <see cref="CadGraphicObject"/> to a <see cref="vdFigure"/>.
        /// </summary>
        /// <param name="figure">The instance of <see cref="vdFigure"/>.</param>
        /// <param name="cadObject">The source <see cref="CadGraphicObject"/>.</param>
        /// <param name="doc">Drawing document.</param>
        /// <param name="dScale">Scale of drawing.</param>
        public static void CopyFormatFrom(this vdFigure figure, CadGraphicObject cadObject, vdDocument doc, double dScale)
        {
            var cadFormat = cadObject.Format;
            // CadColors.None leaves the figure's current pen color unchanged, and LineWeights.None
            // does the same for line weight. The line type is always overwritten.
            if (cadFormat.Color != CadFormat.CadColors.None)
            {
                cadFormat.Color.AsVDrawColor(figure.PenColor);
            }

            figure.LineType = cadFormat.LineType.AsVDrawLineType(doc);

            if (cadFormat.LineWeight != CadFormat.CadLineWeights.None)
            {
                figure.LineWeight = cadFormat.LineWeight.AsVdrawLineWeight();
            }
        }

        /// <summary>
        /// Copy the format from a <see cref="vdFigure"/> to a <see cref="CadGraphicObject"/>.
        /// </summary>
        /// <param name="figure">The instance of <see cref="vdFigure"/>.</param>
        /// <param name="cadObject">The target <see cref="CadGraphicObject"/>.</param>
        public static void CopyFormatTo(this vdFigure figure, CadGraphicObject cadObject)
        {
            var cadFormat = cadObject.Format;
            cadObject.Format = new Talrovel.Core.CadApi.GraphicPrimitives.CadFormat(
                    figure.PenColor.AsCadColor(),
                    figure.LineType.AsCadLineType(),
                    figure.LineWeight.AsCadLineWeight());
        }

        /// <summary>
        /// Copy XData from a <see cref="CadGraphicObject"/> to a <see cref="vdFigure"/>.
        /// </summary>
        /// <param name="figure">The target <see cref="vdFigure"/>.</param>
        /// <param name="cadObject">The source <see cref="CadGraphicObject"/>.</param>
        /// <param name="doc">Drawing document.</param>
        public static void CopyXDataFrom(this vdFigure figure, CadGraphicObject cadObject, vdDocument doc)
        {
            foreach (var dataBlock in cadObject.XDaten.Values)
            {
                if (dataBlock == null)
                {
                    continue;
                }
                
                // Old entries are marked Deleted rather than removed, which keeps the step
                // undoable, and this runs even when the new block ends up empty.
                RemoveXDataUndoSafe(figure, dataBlock);
                // A block with no type and no binary data only clears what was there before and
                // writes nothing.
                if (string.IsNullOrEmpty(dataBlock.ObjectType) && !dataBlock.ContainsBinaryData())
                {
                    continue;
                }

                // When checking is required, a block that has only one of type or data is
                // rejected. When checking is not required, such a block is written partly.
                if (dataBlock.ShouldPreconditionsBeChecked())
                {
                    if (string.IsNullOrEmpty(dataBlock.ObjectType))
                    {
                        throw new InvalidCadObjectException(
                            $"Ungültige Type XDaten: {cadObject.GetType().Name} " +
                            $"an Position {cadObject.CenterPoint} ; " +
                            $"Handle {cadObject.Handle}.",
                            cadObject, null);
                    }

                    if (!dataBlock.ContainsBinaryData())
                    {
                        throw new InvalidCadObjectException(
                            $"Ungültige Binär XDaten: {cadObject.GetType().Name} " +
                            $"an Position {cadObject.CenterPoint} ; " +
                            $"Handle {cadObject.Handle}.",
                            cadObject, null);
                    }
                }

                // One property under the app id holds the object type, followed by one property
                // per binary chunk, all under the same data id.
                var appIdProp = new vdXProperty
                {
                    Name = dataBlock.UniqueXdataAppId,
                    PropValue = dataBlock.ObjectType,
                    Deleted = false
                };

                appIdProp.SetUnRegisterDocument(doc);
                figure.XProperties.AddItem(appIdProp);

                var dataChunks = dataBlock.GetBinaryDataAsChunks();
                // Chunks are added in order, and CopyXDataTo joins them back together in that same
                // order.
                for (int i = 0, n = dataChunks.GetLength(0); i < n; i++)
                {
                    var dataProp = new vdXProperty();
                    dataProp.SetUnRegisterDocument(doc);
                    dataProp.Name = dataBlock.UniqueXdataId;
                    dataProp.PropValue = new ByteArray(dataChunks[i]);
                    figure.XProperties.AddItem(dataProp);
                }
            }
        }

        /// <summary>
        /// Copy XData from a <see cref="vdFigure"/> to a <see cref="CadGraphicObject"/>.
        /// </summary>
        /// <param name="figure">Source <see cref="vdFigure"/> with XData.</param>
        /// <param name="cadGraphicObject">Target <see cref="CadGraphicObject"/>.</param>
        public static void CopyXDataTo(this vdFigure figure, CadGraphicObject cadGraphicObject)
        {
            // Only blocks already present in XDaten are filled in, and XData on the figure that
            // has no matching block is ignored.
            foreach (var dataBlock in cadGraphicObject.XDaten.Values)
            {
                // If there is binary data we can make a chunk stream to write the data into.
                using (var stream = new MemoryStream())
                {
                    // Loop over each XData entry to see what is there.
                    foreach(vdXProperty prop in figure.XProperties)
                    {
                        // Entries marked Deleted by RemoveXDataUndoSafe are skipped, so data that
                        // was replaced is never read back.
                        if (prop.Deleted)
                        {
                            continue;
                        }
                        
                        if(prop.Name == dataBlock.UniqueXdataAppId)
                        {
                            dataBlock.ObjectType = (string)prop.PropValue;
                        }

                        if (prop.Name == dataBlock.UniqueXdataId)
                        {
                            var dataBytes = ((ByteArray)prop.PropValue).ToByteArray();
                            stream.Write(dataBytes, 0, dataBytes.GetLength(0));
                        }
                    }

                    // If we found some data we place it in the data block.
                    if (stream.Length > 0)
                    {
                        dataBlock.SetBinaryData(stream.ToArray());
                    }
                }
            }
        }

        private static void RemoveXDataUndoSafe(vdFigure figure, XData xdata)
        {
            foreach (vdXProperty prop in figure.XProperties)
            {
                if(prop.Name == xdata.UniqueXdataAppId)
                {
                    prop.Deleted = true;
                }

                if (prop.Name == xdata.UniqueXdataId)
                {
                    prop.Deleted = true;
                }
            }
        }
    }
}
