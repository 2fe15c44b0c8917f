/*
 * Copies format (pen colour, line type, line weight) and extended data in both directions between
 * a CAD API graphic object and a VectorDraw figure. Outgoing XData becomes one property holding
 * the object type under the application id, plus one binary property per chunk under the data id.
 * Reading back restores the type string and appends the non-deleted chunk properties, in
 * collection order, into one buffer. Old entries are not removed before writing. They are flagged
 * Deleted, and both the reader here and the filter skip flagged entries.
 */
using System;
using System.IO;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.ExtensionMethods
{
	internal static class vdFigureExtensions
	{
		/// <summary>
		/// A None colour or None line weight leaves the figure's current value in place. The line
		/// type is converted against the document and assigned in every case.
		/// </summary>
		public static void CopyFormatFrom(this vdFigure figure, CadGraphicObject cadObject, vdDocument doc, double dScale)
		{
			CadFormat format = cadObject.Format;

			if (format.Color != CadFormat.CadColors.None)
			{
				format.Color.AsVDrawColor(figure.PenColor);
			}

			figure.LineType = format.LineType.AsVDrawLineType(doc);

			if (format.LineWeight != CadFormat.CadLineWeights.None)
			{
				figure.LineWeight = format.LineWeight.AsVdrawLineWeight();
			}
		}

		public static void CopyFormatTo(this vdFigure figure, CadGraphicObject cadObject)
		{
			CadFormat lastFormat = cadObject.Format;

			// Replaces the object's whole format with a new one built from the figure's current
			// pen colour, line type and line weight.
			cadObject.Format = new CadFormat(figure.PenColor.AsCadColor(), figure.LineType.AsCadLineType(), figure.LineWeight.AsCadLineWeight());
		}

		public static void CopyXDataFrom(this vdFigure figure, CadGraphicObject cadObject, vdDocument doc)
		{
			foreach (var tuple in cadObject.XDaten.Values)
			{
				var xdataApplication = tuple;
				if (xdataApplication != null)
				{
					// Flags earlier entries for this application first, so readers that skip
					// deleted properties see only what is written below.
					RemoveXDataUndoSafe(figure, xdataApplication);

					// Wichigerweise darf kein XData von Kindobjekten hinzugefügt werden
					if (!string.IsNullOrEmpty(xdataApplication.ObjectType) || xdataApplication.ContainsBinaryData())
					{
						// The outer test passes when either the type or the binary data is
						// present, so with checks enabled each missing half throws on its own,
						// reporting type, centre point and handle.
						if (xdataApplication.ShouldPreconditionsBeChecked())
						{
							if (string.IsNullOrEmpty(xdataApplication.ObjectType))
							{
								var message = $"Ungültige Type XDaten: {cadObject.GetType().Name} an Position {cadObject.CenterPoint} ; Handle {cadObject.Handle}.";
								throw new InvalidCadObjectException(message, cadObject);
							}

							if (!xdataApplication.ContainsBinaryData())
							{
								var message = $"Ungültige Binär XDaten: {cadObject.GetType().Name} an Position {cadObject.CenterPoint} ; Handle {cadObject.Handle}.";
								throw new InvalidCadObjectException(message, cadObject);
							}
						}

						vdXProperty xproTypeApplication = new vdXProperty() { Name = xdataApplication.UniqueXdataAppId, PropValue = xdataApplication.ObjectType, Deleted = false };
						xproTypeApplication.SetUnRegisterDocument(doc);
						figure.XProperties.AddItem(xproTypeApplication);

						// Chunks are added in order under one shared name, and CopyXDataTo
						// rebuilds the payload by appending them in collection order. For example,
						// three chunks yield four properties: one type property and three binary
						// ones.
						byte[][] chunks = xdataApplication.GetBinaryDataAsChunks();
						for (int i = 0, loopTo = chunks.GetLength(0); i < loopTo; i++)
						{
							vdXProperty xproTypeBinary = new vdXProperty();
							xproTypeBinary.SetUnRegisterDocument(doc);
							//<- Workaround für einen kuriosen Bug in vdXProperty der beim hinzufügen von Daten eine InvalidReferenceException wirft
							xproTypeBinary.Name = xdataApplication.UniqueXdataId;
							xproTypeBinary.PropValue = new ByteArray(chunks[i]);
							figure.XProperties.AddItem(xproTypeBinary);
						}
					}
				}
			}
		}

		public static void CopyXDataTo(this vdFigure figure, CadGraphicObject cadGraphicObject)
		{
			// The figure's property collection is scanned once for each XData application
			// registered on the object.
			foreach (var xdataApplication in cadGraphicObject.XDaten.Values)
			{
				using (var memoryStream = new MemoryStream())
				{
					foreach (vdXProperty xPro in figure.XProperties)
					{
						if (xPro.Deleted)
						{
							continue;
						}

						if (xPro.Name == xdataApplication.UniqueXdataAppId)
						{
							// If several non-deleted type entries match, the last one in the
							// collection wins.
							xdataApplication.ObjectType = (string) xPro.PropValue;
						}

						if (xPro.Name == xdataApplication.UniqueXdataId)
						{
							byte[] chunk = ((ByteArray) xPro.PropValue).ToByteArray();
							memoryStream.Write(chunk, 0, chunk.GetLength(0));
						}
					}

					// When no chunk is found, the binary data on the object is left as it was
					// rather than cleared.
					if (memoryStream.Length > 0)
					{
						xdataApplication.SetBinaryData(memoryStream.ToArray());
					}
				}
			}
		}

		/// <summary>
		/// Sets Deleted on every property whose name matches either id. The properties stay in the
		/// collection.
		/// </summary>
		private static void RemoveXDataUndoSafe(vdFigure figure, XData xdata)
		{
			foreach (vdXProperty tmpVar in figure.XProperties)
			{
				if (tmpVar.Name == xdata.UniqueXdataAppId)
				{
					tmpVar.Deleted = true;
				}

				if (tmpVar.Name == xdata.UniqueXdataId)
				{
					tmpVar.Deleted = true;
				}
			}
		}
	}
}
