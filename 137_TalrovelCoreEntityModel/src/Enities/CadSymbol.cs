/*
 * Pairs a data entity with the graphic object that shows it in a drawing, and adds both to the
 * drawing. A symbol can start from a new default entity, from an existing entity and its graphic
 * object, or from a graphic object whose entity is deserialized from it. If no graphic object
 * exists yet, CreateCadObject builds one on first access and the entity's data is saved into it at
 * once. AddToDrawing settles the layer, saves the entity, adds the object, copies back the handle,
 * and then runs the added hook and the text-attribute refresh.
 */
using System;
using System.Linq;

using Teigha.Colors;
using Teigha.Geometry;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;

namespace Talrovel.Core.EntityModel.Enities
{
	public abstract class CadSymbol<TEntity> : ICadSymbol where TEntity : CadEntity, new()
	{
		#region Fields

		private CadGraphicObject _cadObject;

		protected abstract CadGraphicObject CreateCadObject();

		#endregion

		#region Properties / Indexer

		#region ICadSymbol Implementation

		public TEntity DataEntity { get; set; }

		public CadGraphicObject CadObject
		{
			get
			{
				// Built on first access, so the data entity must be set by then, because
				// GenerateCadObject saves it.
				if (_cadObject == null)
				{
					_cadObject = GenerateCadObject();
				}
				return _cadObject;
			}
			set { _cadObject = value; }
		}

		CadGraphicObject GenerateCadObject()
		{
			var obj = CreateCadObject();
			DataEntity.Save(obj);
			return obj;
		}

		#endregion

		#endregion
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CadSymbol&lt;TEntity&gt;"/> class.
		/// </summary>
		public CadSymbol()
		{
			DataEntity = new TEntity();
		}

		public CadSymbol(TEntity dataEntity)
		{
			DataEntity = dataEntity;
			_cadObject = dataEntity.GetCadObject();
		}

		public CadSymbol(CadGraphicObject cadObject, IDrawing drawing)
		{
			_cadObject = cadObject;
			DataEntity = GetEntityData(cadObject, drawing);
			// Set from the graphic object after GetEntityData, so overrides of GetEntityData need
			// not assign it.
			DataEntity.Handle = cadObject.Handle;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns false when the graphic object is not a block reference or no point is picked.
		/// </summary>
		public virtual bool AddToDrawingInteractive(ICadEditor cadEditor)
		{
			var blockRef = CadObject as CadBlockReference;
			if (blockRef == null )
			{
				return false;
			}

			var startPoint = cadEditor.UserActions.StartOnePointSelection($"Wo einfügen {DataEntity.EntityRegistration.LocalizedEntityTypeName}?", blockRef);
			if (!startPoint.HasValue)
			{
				return false;
			}
			blockRef.Position = startPoint.Value;
			AddToDrawing(cadEditor.Drawing);
			return true;
		}

		public virtual void AddToDrawing(IDrawing drawing, bool ignoreMissingAttributes = false)
		{
			DataEntity.Drawing = drawing;
			// A missing layer falls back to the entity's first default layer, which is created if
			// the drawing lacks it. Without either, an exception is thrown.
			if (string.IsNullOrEmpty(CadObject.LayerID))
			{
				var defaultLayer = DataEntity.GetDefaultLayer();
				if (string.IsNullOrEmpty(defaultLayer))
				{
					throw new InvalidOperationException(string.Format(
						"Das '{0}' Objekt kann nicht der Zeichnung hinzugefügt werden, weil weder Layer noch Defaultlayer angegeben wurde.", GetType().Name));
				}
				CadObject.LayerID = defaultLayer;
				if (drawing.Layers.All(l => l.LayerId != defaultLayer))
				{
					drawing.Layers.GetOrCreateLayer(defaultLayer);
				}
			}
			DataEntity.Save(CadObject);
			drawing.CadObjects.Add(CadObject);
			// Read after Add, so the entity takes the handle the object has once it is in the
			// drawing.
			DataEntity.Handle = CadObject.Handle;
			DataEntity.OnEntityAdded();
			DataEntity.UpdateTextAttributes(ignoreMissingAttributes);
		}

		protected virtual TEntity GetEntityData(CadGraphicObject cadObject, IDrawing drawing)
		{
			return CadEntity.Deserialize<TEntity>(cadObject, drawing);
		}
		/// <summary>
		/// Any entity that is not a TEntity leaves DataEntity null.
		/// </summary>
		public void SetDataEntity(CadEntity entity)
		{
			DataEntity = entity as TEntity;
		}

		#endregion
	}
}
