/*
 * Exposes a document's layer table as a collection of BricsCadLayer wrappers. Lookup by name,
 * enumeration and the active-layer getter all go through GetLayersFromDocument, which re-reads the
 * table lazily each time. CreateLayer and the active-layer setter write through their own
 * transactions.
 */
using Bricscad.ApplicationServices;
using Talrovel.Core.CadApi.BricsCad.Exceptions;
using Talrovel.Core.CadApi.BricsCad.Tools;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Teigha.DatabaseServices;
using Application = Bricscad.ApplicationServices.Application;

namespace Talrovel.Core.CadApi.BricsCad
{
	internal class BricsCadLayerRepository : ILayerRepository
	{
		private readonly Document _document;
		private ICadLayer _activeLayer;

		public BricsCadLayerRepository(Document document)
		{
			this._document = document;
		}

		public ICadLayer ActiveLayer
		{
			// Turns the database's current layer id into its record name, then scans all layers
			// for the wrapper with that name. The result is null if none matches.
			get
			{
				var database = this._document.Database;
				string layerName;
				using (var transaction = database.TransactionManager.StartTransaction())
				{
					var layerTableRecord = transaction.GetObject(database.Clayer, OpenMode.ForRead) as LayerTableRecord;
					layerName = layerTableRecord?.Name;
				}
				return this.GetLayersFromDocument().SingleOrDefault(l => l.LayerId == layerName);
			}
			set
			{
				this._activeLayer = value;
				if (value == null) return;
				var database = this._document.Database;
				// The layer table indexer turns the name into an id. Clayer is written only when
				// it differs, and the callback's result reports whether it changed.
				BricsCadLayerTools.ProcessLayerTableWriteAction(value.LayerId, layerTable =>
				{
					var layerId = layerTable[value.LayerId];
					if(database.Clayer == layerId) return false;
					database.Clayer = layerId;
					return true;
				}, _document);
			}
		}

		/// <summary>
		/// Scans every layer with exact string equality and returns null for an unknown name.
		/// </summary>
		public ICadLayer this[string layerId] => this.GetLayersFromDocument().SingleOrDefault(l => l.LayerId == layerId);

		/// <summary>
		/// Adds a record only when the name is new; an existing name or a null table leaves the
		/// database unchanged, but a wrapper is returned in every case. The table is upgraded to
		/// write before Add, and the new record is registered with the transaction before the
		/// commit.
		/// </summary>
		public ICadLayer CreateLayer(string layerId)
		{
			var database = this._document.Database;
			using (var transaction = database.TransactionManager.StartTransaction())
			{
				using (var layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable)
				{
					if (layerTable != null && !layerTable.Has(layerId))
						using (var layerTableRecord = new LayerTableRecord
						       {
							       Name = layerId
						       })
						{
							layerTable.UpgradeOpen();
							layerTable.Add(layerTableRecord);
							transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
							transaction.Commit();
						}
				}		
			}
			return new BricsCadLayer(layerId, this._document);
		}

		public IEnumerator<ICadLayer> GetEnumerator()
		{
			return this.GetLayersFromDocument().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetLayersFromDocument().GetEnumerator();
		}

		/// <summary>
		/// This is an iterator, so the transaction opens on the first MoveNext, not at call time.
		/// It stays open until enumeration finishes or the enumerator is disposed, and a null table
		/// also throws only then. Each yield creates a new wrapper, so two enumerations return
		/// distinct objects.
		/// </summary>
		protected IEnumerable<ICadLayer> GetLayersFromDocument()
		{
			var database = this._document.Database;
			using (var transaction = database.TransactionManager.StartTransaction())
			{
				using (var layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable)
				{
					if (layerTable == null)
						throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.LayerTable);

					foreach (var layerTableId in layerTable)
					{
						using (var layerTableRecord = transaction.GetObject(layerTableId, OpenMode.ForRead) as LayerTableRecord)
						{
							if (layerTableRecord is null) continue;
							yield return new BricsCadLayer(layerTableRecord.Name, this._document);
						}
					}
				}
			}

		}
	}
}
