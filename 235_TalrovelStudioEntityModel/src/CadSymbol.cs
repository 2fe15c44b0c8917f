/*
 * Pairs a CadEntity data object with a CadGraphicObject that displays it and is built lazily by
 * the subclass's CreateCadObject. Reading CadObject builds the graphic once and caches it.
 * Assigning a new data entity, directly or through SetDataEntity, clears that cache so the next
 * read rebuilds it from the new data. AddToDrawing reads the graphic and adds it to the given
 * document, throwing if none could be built.
 */
using System;
using System.Linq;
using Teigha.DatabaseServices;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi;
using System.Xml.Serialization;
using Teigha.Geometry;
using Talrovel.Studio.EntityModel.Services;
using Talrovel.Studio.EntityModel.Documents;
using Talrovel.Studio.CadApi.Managers;
using Talrovel.Util;
using Talrovel.Studio.EntityModel.Documents.Lineage;
using Talrovel.Studio.Domain.Main;

namespace Talrovel.Studio.EntityModel
{
    /// <summary>
    /// Syymbol to display <see cref="CadEntity"/>.
    /// </summary>
    public abstract class CadSymbol<TEntity> : ICadSymbol where TEntity : CadEntity, new()
    {
        private TEntity _dataEntity;

        public TEntity DataEntity
        {
            get
            {
                return this._dataEntity;
            }
            set
            {
                // The cached graphic is cleared before the entity is stored, so the next CadObject
                // read rebuilds it from the new data instead of returning the one built for the
                // old entity.
                this._cadObject = null;
                this._dataEntity = value;
            }
        }

        public CadGraphicObject CadObject
        {
            // If CreateCadObject returns null, null is stored, so every later read calls
            // CreateCadObject again until a non-null graphic is produced.
            get { return this._cadObject ?? (this._cadObject = this.GenerateCadObject()); }
            set { this._cadObject = value; }
        }

        private CadGraphicObject GenerateCadObject()
        {
            return this.CreateCadObject();
        }

        private CadGraphicObject _cadObject;

        protected abstract CadGraphicObject CreateCadObject();


        public CadSymbol()
        {

        }

        public CadSymbol(TEntity dataEntity)
        {
            this._dataEntity = dataEntity;
        }

        /// <summary>
        /// Only the graphic is stored here; DataEntity remains null until it is assigned.
        /// </summary>
        public CadSymbol(CadGraphicObject cadObject)
        {
            this._cadObject = cadObject;
        }


        public virtual bool AddToDrawingInteractive(CadDocument drawing)
        {
            return true;
        }

        public virtual void AddToDrawing(CadDocument drawing)
        {
            var cadEntity = this.CadObject;

            // This guard catches a CreateCadObject override that returns null.
            if (cadEntity == null)
            {
                throw new InvalidOperationException("cadEntity is null.");
            }

            cadEntity.AddTo(drawing);



        }

        /// <summary>
        /// Extracts _DataEntity property from <paramref name="cadObject"/>
        /// </summary>
        protected virtual TEntity GetEntityData(CadGraphicObject cadObject)
        {
            // The base implementation returns null for any input.
            return null;
        }

        public void SetDataEntity(CadEntity entity)
        {
            // The is-check fails for null as well as for any type not derived from TEntity, so
            // only a non-null TEntity reaches the DataEntity setter.
            if (!(entity is TEntity))
            {
                throw new InvalidOperationException("Can not set " + entity.GetType().Name + " to " + typeof(TEntity).Name);
            }

            this.DataEntity = (TEntity)entity;
        }


    }
}
