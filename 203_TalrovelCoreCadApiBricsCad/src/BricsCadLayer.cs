/*
 * Wraps one layer of a BricsCad document's layer table, identified only by its name. Every
 * property read or write opens its own transaction on the document database. Format is handled
 * here directly, while visibility, lock and freeze go through BricsCadLayerTools with callbacks
 * that read or change the LayerTableRecord. No record is cached, so each access sees the current
 * database state.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Bricscad.ApplicationServices;
using Talrovel.Core.CadApi.BricsCad.ExtensionMethods;
using Talrovel.Core.CadApi.BricsCad.Tools;
using Teigha.DatabaseServices;

namespace Talrovel.Core.CadApi.BricsCad
{
	public class BricsCadLayer : ICadLayer
	{
		private readonly Document _document;

		public BricsCadLayer(string layerId, Document document)
		{
			this._document = document;
			this.LayerId = layerId;
		}

		public string LayerId { get; }

		public GraphicPrimitives.CadFormat Format
		{
			get
			{
				// These defaults are returned unchanged when the layer table has no record named
				// LayerId.
				CadFormat.CadColor cadColor = default;
				CadFormat.CadLineType cadLineType = default;
				CadFormat.CadLineWeight cadLineWeight = default;
				var database = this._document.Database;
				using (var tr = database.TransactionManager.StartTransaction())
				{
					using (var lt = (LayerTable) tr.GetObject(database.LayerTableId, OpenMode.ForRead))
					{
						if (lt.Has(this.LayerId))
						{
							var layerTableRecordId = lt[this.LayerId];
							using (var layerTableRecord = (LayerTableRecord) tr.GetObject(layerTableRecordId, OpenMode.ForRead))
							{
								cadColor = layerTableRecord.Color.AsCadColor();
								cadLineType = layerTableRecord.LinetypeObjectId.AsCadLineType(tr, database);
								cadLineWeight = layerTableRecord.LineWeight.AsCadLineWeight();
							}
						}
					 
					}
				}

				return new GraphicPrimitives.CadFormat(cadColor, cadLineType, cadLineWeight);
			}
			// Compares colour, line type and line weight with the record one at a time and
			// upgrades the record to write at most once, on the first difference.
			// atLeastOneToCommit tracks both that upgrade and whether to commit. With no
			// difference, or no such layer, nothing is committed, and disposing the transaction
			// leaves the database untouched.
			set
			{
				var cadFormat = value;
				var database = this._document.Database;
				using (var tr = database.TransactionManager.StartTransaction())
				{
					using (var lt = (LayerTable) tr.GetObject(database.LayerTableId, OpenMode.ForRead))
					{
						var atLeastOneToCommit = false;
						if (lt.Has(this.LayerId))
						{
							var layerTableRecordId = lt[this.LayerId];
							using (var layerTableRecord = (LayerTableRecord) tr.GetObject(layerTableRecordId, OpenMode.ForRead))
							{
								var color = cadFormat.Color.AsBricsCadColor();
								if (color != layerTableRecord.Color)
								{
									atLeastOneToCommit = true;
									layerTableRecord.UpgradeOpen();
									layerTableRecord.Color = color;
								}

								// The line type is resolved to an object id through the open
								// transaction, so the comparison is by id.
								var lineTypeObjectId = cadFormat.LineType.AsBricsCadLineTypeObjectId(tr, database);
								if (lineTypeObjectId != layerTableRecord.LinetypeObjectId)
								{
									if (!atLeastOneToCommit)
									{
										layerTableRecord.UpgradeOpen();
										atLeastOneToCommit = true;
									}

									layerTableRecord.LinetypeObjectId = lineTypeObjectId;
								}

								var lineWeight = cadFormat.LineWeight.AsBricsCadLineWeight();
								if (lineWeight != layerTableRecord.LineWeight)
								{
									if (!atLeastOneToCommit)
									{
										layerTableRecord.UpgradeOpen();
										atLeastOneToCommit = true;
									}

									layerTableRecord.LineWeight = lineWeight;
								}

								if (atLeastOneToCommit)
								{
									tr.Commit();
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The layer reads as visible when its record's IsOff flag is false. Frozen state is
		/// separate and does not affect this value.
		/// </summary>
		public bool IsVisible
		{
			get
			{
				// Stays false, so the layer reads as visible, unless the read action runs the
				// callback.
				var isOff = false;
				BricsCadLayerTools.ProcessLayerTableRecordReadAction(this.LayerId, layerTableRecord => { isOff = layerTableRecord.IsOff; }, _document);
				return !isOff;
			}
			set
			{
				// The callback returns whether it changed the record. For example, setting true on
				// a layer that is already on returns false without writing.
				BricsCadLayerTools.ProcessLayerTableRecordWriteAction(this.LayerId, layerTableRecord =>
				{
					if(layerTableRecord.IsOff == !value) return false;
					layerTableRecord.IsOff = !value;
					return true;
				}, _document);
			}
		}

		public bool IsLocked
		{
			get
			{
				// Like isOff, this stays false if the callback does not run.
				var isLocked = false;
				BricsCadLayerTools.ProcessLayerTableRecordReadAction(this.LayerId, layerTableRecord => { isLocked = layerTableRecord.IsLocked; }, _document);
				return isLocked;
			}
			set
			{
				BricsCadLayerTools.ProcessLayerTableRecordWriteAction(this.LayerId, layerTableRecord =>
				{
					if(layerTableRecord.IsLocked == value) return false;
					layerTableRecord.IsLocked = value;
					return true;
				}, _document);
			}
		}

		public bool IsFrozen
		{
			get
			{
				var isFrozen = false;
				BricsCadLayerTools.ProcessLayerTableRecordReadAction(this.LayerId, layerTableRecord => { isFrozen = layerTableRecord.IsFrozen; }, _document);
				return isFrozen;
			}
			set
			{
				BricsCadLayerTools.ProcessLayerTableRecordWriteAction(this.LayerId, layerTableRecord =>
                {
                    if(layerTableRecord.IsFrozen == value) return false;
                    layerTableRecord.IsFrozen = value;
                    return true;
                }, _document);
			}
		}
	}
}
