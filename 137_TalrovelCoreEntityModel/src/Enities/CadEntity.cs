/*
 * Base class for drawing objects whose own data is stored as XML in the extended data of a CAD
 * graphic object. Deserialize turns that XML back into the concrete entity type and attaches the
 * drawing, the handle and the graphic object. Save and UpdateDrawing write the entity back through
 * SaveAsXml, which also stamps the registration's class id on the object. The handle is what ties
 * an entity to its graphic object: GetCadObject resolves the object from the drawing on first
 * need, and the == operator and GetHashCode go by the handle. Validation attributes on the runtime
 * type drive the IDataErrorInfo members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Talrovel.Core.BauteilLibrary.Contracts;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.IO;

using Teigha.DatabaseServices;
using Teigha.Geometry;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Core.EntityModel.Enities.MarkerEntities;
using Talrovel.Core.EntityModel.Exceptions;
using Talrovel.Core.EntityModel.Options;


namespace Talrovel.Core.EntityModel.Enities

{
	public abstract partial class CadEntity : INotifyPropertyChanged, IDataErrorInfo




	{
		#region Constants

		public const string TechnicalDataCategory = "Technische Daten";
		public const string GeometricDataCategory = "Geometrische Daten";
		public const string ProductDataCategory = "Produkt Daten";

		#endregion

		#region Fields

		/// <summary>
		/// XmlSerializer writes only public members, so this field is never part of the XML. It is
		/// filled by Deserialize or Save, or on first use by GetCadObject.
		/// </summary>
		[NonSerialized]
		protected CadGraphicObject _CadObject;

		/// <summary>
		/// Resolved on first access to EntityRegistration. The attribute is declared with Inherited
		/// = false, so a subclass without its own registration attribute gets null here. If a class
		/// has several attributes, only the first one returned is used.
		/// </summary>
		private readonly Lazy<CadEntityRegistrationAttribute> _entityRegistration;
		[NonSerialized]
		internal CadHandle _Handle;
		/// <summary>
		/// When null, LocalizedEntityTypeName falls back to the registration attribute, so a class
		/// needs either this value or a registration attribute.
		/// </summary>
		protected string _LocalizedEntityTypeName;
		string _symbolId;

		#endregion

		#region Properties

		/// <summary>
		/// Null whenever Drawing is null, so callers that use it without a null check require an
		/// attached drawing.
		/// </summary>
		[Browsable(false)]
		public ICadEntityRepository EntityRepository => Drawing?.GetEntityRepository();
		public static CadEntity ContextMenuPresentingEntity { get; protected set; }

		[Browsable(false)]
		public string Bauteilklasse { get; set; }

		/// <summary>
		/// This property is excluded from the XML, so a deserialized entity has no drawing until
		/// Deserialize or AddToDrawing assigns one.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public IDrawing Drawing { get; set; }

		[Browsable(false)]
		[XmlIgnore]
		public CadEntityRegistrationAttribute EntityRegistration => _entityRegistration.Value;

		/// <summary>
		/// Handle is public and not ignored, so it goes into the XML. Deserialize then overwrites
		/// it with the graphic object's actual handle.
		/// </summary>
		[Browsable(false)]
		public CadHandle Handle
		{
			get => _Handle;
			set { _Handle = value; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public virtual bool InsertIntoDefaultLayer => false;


		[Browsable(false)]
		public virtual string LocalizedEntityTypeName

		{
			get => _LocalizedEntityTypeName ?? EntityRegistration.LocalizedEntityTypeName;
			set { _LocalizedEntityTypeName = value; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Point3d? SelectedByPoint { get; set; }

		/// <summary>
		/// The first non-null value is also kept in OriginalSymbolId and is not replaced later. For
		/// example, setting "A" and then "B" leaves SymbolId as "B" and OriginalSymbolId as "A".
		/// </summary>
		[Browsable(false)]
		public virtual string SymbolId
		{
			get => _symbolId;
			set
			{
				_symbolId = value;
				if (OriginalSymbolId == null && _symbolId != null)
				{
					OriginalSymbolId = _symbolId;
				}
			}
		}

		[Browsable(false)]
		public string OriginalSymbolId { get; set; }

		#endregion

		#region Events

		#region IDataErrorInfo Implementation

		#region INotifyPropertyChanged Implementation

		[Browsable(false)]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		/// <summary>
		/// Gives one validation message per line, or an empty string when the entity is valid.
		/// Validation runs again on every read.
		/// </summary>
		[Browsable(false)]
		public string Error
		{
			get
			{
				StringBuilder errorText = new StringBuilder();
				foreach (var validationResult in GetValidationResults())
				{
					errorText.AppendLine(validationResult.Message);
				}

				return errorText.ToString();
			}
		}

		/// <summary>
		/// Joins with ";" only the messages whose key matches the property name, and returns an
		/// empty string when none match.
		/// </summary>
		public virtual string this[string columnName]
		{
			get { return string.Join(";", GetValidationResults().Where(item => item.Key == columnName).Select(item => item.Message)); }
		}

		#endregion


		#endregion

		#region Constructors

		protected CadEntity()


		{
            _entityRegistration = new Lazy<CadEntityRegistrationAttribute>(
			() => GetType().GetCustomAttributes(true).OfType<CadEntityRegistrationAttribute>().FirstOrDefault());
		}

		#endregion

		#region Methods

		/// <summary>
		/// The marker does the attaching itself; this entity only passes itself in.
		/// </summary>
		public void AddMarkerEntity(MarkerEntity marker)
		{
			marker.AddMarkerTo(this);
		}

		public virtual BoundingBox GetBoundingBox() => GetCadObject().GetBoundingBox();

		/// <summary>
		/// Requires that the graphic object already has a handle. The copy comes from the entity
		/// repository by that handle, not from this instance's fields. Both its handle and its
		/// graphic object's handle are then cleared, so the copy is no longer tied to the stored
		/// object.
		/// </summary>
		public virtual CadEntity Clone()
		{
			var handle = GetCadObject().Handle;
			if (string.IsNullOrEmpty(handle))
			{
				throw new InvalidOperationException("Entities können nur geclont werden, wenn sie in einem Document gespeichert sind.");
			}

			var entity = EntityRepository.GetEntity(handle);
			entity._CadObject.Handle = null;
			entity.Handle = null;
			return entity;
		}

		/// <summary>
		/// Gives null through the "as" cast if the stored data yields an entity of some other type.
		/// </summary>
		public static TEntityType Deserialize<TEntityType>(CadGraphicObject cadObject, IDrawing drawing)
			where TEntityType : CadEntity
		{
			return Deserialize(typeof(TEntityType), cadObject, drawing) as TEntityType;
		}

		/// <summary>
		/// Empty or whitespace extended data gives a default instance of the type. Any other data
		/// is parsed as XML. Any failure while doing this is rethrown as InvalidCadObjectException,
		/// carrying the type name, the handle, the raw XML and the object's center point.
		/// </summary>
		public static CadEntity Deserialize(Type entityType, CadGraphicObject cadObject, IDrawing drawing)
		{
			if (entityType == null)
			{
				throw new InvalidEntityException($"Das Zeichnungsobjekt mit dem Handle {cadObject.Handle} ist kein gültiges Talrovel Objekt. (Verwenden Sie ein inkompatibles Dateiformat?)", cadObject.Handle);
			}
			CadEntity entity = null;
			var xmlData = string.Empty;
			try
			{
				xmlData = cadObject.XData.GetBinaryDataAsString();
				entity = string.IsNullOrWhiteSpace(xmlData) ?
					Activator.CreateInstance(entityType) as CadEntity :
					DeserializeFromXml(entityType, xmlData);
				entity.Drawing = drawing;
			}
			catch (Exception deserializeException)
			{
				throw new InvalidCadObjectException(
					$"Fehlerhaftes {entityType.Name} Objekt Handle: {cadObject.Handle}\nUrsache: {deserializeException.Message}{xmlData}", cadObject, deserializeException)
				{ PositionInDrawingUnits = cadObject.CenterPoint.AsPoint3D() };
			}
			// Set after the XML is loaded, so the live handle wins over any serialized one.
			entity.Handle = cadObject.Handle;
			entity._CadObject = cadObject;
			return entity;
		}


		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		/// <summary>
		/// The default ignores the options and the repository and does a plain erase.
		/// </summary>
		public virtual void SmartErase(SmartEraseOptions smartEraseOptions, IComponentRepository bauteilRepository)
		{
			Erase();
		}

		/// <summary>
		/// Markers are erased first, because they are found by matching this entity's handle.
		/// </summary>
		public virtual void Erase()
		{
			EraseMarkerEntities();
			Drawing.CadObjects.Erase(Handle);
		}

		public void EraseMarkerEntities(params string[] searchedLayers)
		{
			GetMarkerEntities(searchedLayers).Erase();
		}

		/// <summary>
		/// Returns null when nothing is cached and either the handle or the drawing is missing.
		/// </summary>
		public CadGraphicObject GetCadObject()
		{
			if (_CadObject == null && !string.IsNullOrEmpty(Handle) && Drawing != null)
			{
				_CadObject = Drawing.CadObjects.GetCadObject(Handle);
			}
			return _CadObject;
		}

		/// <summary>
		/// The parent's bounding box is computed once and used twice: to narrow the repository
		/// query and to run each candidate's IsChildOf test.
		/// </summary>
		public IEnumerable<TEntityData> GetChildEntities<TEntityData>(params string[] searchedLayers) where TEntityData : CadEntity, new()
		{
			var parentBox = GetCadObject().GetBoundingBox();
			return EntityRepository.GetEntities<TEntityData>(parentBox, searchedLayers)
				.Where(item => item.IsChildOf(this, parentBox));
		}

		/// <summary>
		/// Takes the first registered search layer, or null when there is no registration or no
		/// layers.
		/// </summary>
		public string GetDefaultLayer()
		{
			if (EntityRegistration == null || EntityRegistration.DefaultSearchLayers.Length == 0)
			{
				return null;
			}
			return EntityRegistration.DefaultSearchLayers[0];
		}

		public override int GetHashCode()
		{
			return Handle == null ? base.GetHashCode() : Handle.GetHashCode();
		}

		/// <summary>
		/// Without layers, only the drawing's temporary layer is searched. The handle is read once
		/// and compared with each marker's MarkedEntityHandle.
		/// </summary>
		public IEnumerable<MarkerEntity> GetMarkerEntities(params string[] searchedLayers)
		{
			if (searchedLayers.Length == 0)
			{
				searchedLayers = new[] { Drawing.Layers.GetTemporaryLayer().LayerId };
			}
			var markers = Drawing.GetEntityRepository().GetEntities(null, searchedLayers).OfType<MarkerEntity>().ToArray();
			var thisEntityHandle = Handle;
			return markers.Where(e => e.MarkedEntityHandle == thisEntityHandle);
		}

		/// <summary>
		/// Sorted by rising distance between bounding-box centers. A null searchBox is passed
		/// through to the repository unchanged.
		/// </summary>
		public IEnumerable<TDataEntity> GetNearestEntities<TDataEntity>(BoundingBox searchBox = null, params string[] searchedLayers) where TDataEntity : CadEntity, new()
		{
			return from item in EntityRepository.GetEntities<TDataEntity>(searchBox, searchedLayers)
				   select new { item, distance = item.GetDistanceTo(this) } into c
				   orderby c.distance
				   select c.item;
		}

		/// <summary>
		/// Every candidate on the layers is kept whose bounding box contains this entity's box. The
		/// check runs through this entity's own, possibly overridden, IsChildOf.
		/// </summary>
		public IEnumerable<TEntityData> GetParentEntities<TEntityData>(params string[] searchedLayers) where TEntityData : CadEntity, new()
		{
			var entities = EntityRepository.GetEntities<TEntityData>(null, searchedLayers);
			var childCadObject = GetCadObject();
			var childBox = childCadObject.GetBoundingBox();

			return entities.Where(parent => IsChildOf(parent, null, childBox));
		}

		public void Highlight(ICadEditor cadEditor, bool highlight = true)
		{
			cadEditor.HighLight(Handle, highlight);
		}

		/// <summary>
		/// Only position and Z rotation are copied from the moved reference. The default does not
		/// use the component repository.
		/// </summary>
		public virtual void MoveEntity(CadBlockReference originalBlockRef, CadBlockReference movedBlockRef,
			IComponentRepository bauteilRepository)
		{
			originalBlockRef.Position = movedBlockRef.Position;
			originalBlockRef.RotationZ = movedBlockRef.RotationZ;
			Drawing.CadObjects.Update(originalBlockRef);
		}

		/// <summary>
		/// The default hooks allow adding and report success. Subclasses override them to veto or
		/// react.
		/// </summary>
		public virtual bool OnAddingEntity()
		{
			return true;
		}

		public virtual bool OnEntityAdded()
		{
			return true;
		}

		public virtual void OnEntityDeleting()
		{
		}

		public virtual void OnGotFocus()
		{
		}

		public virtual void OnLostFocus()
		{
		}

		/// <summary>
		/// The given object becomes this entity's graphic object before serializing. The
		/// modification section is opened only when a drawing is attached and is disposed in
		/// finally, even if serializing throws.
		/// </summary>
		public virtual void Save(CadGraphicObject cadObject)
		{
			_CadObject = cadObject;
			IgnoreCadDocumentModificationsSection section = null;
			try
			{
				if (Drawing != null)
				{
					section = new IgnoreCadDocumentModificationsSection(Drawing, false);
				}

				SaveAsXml(_CadObject);
				var repository = EntityRepository;
				repository?.OnEntityChanged(this);
			}
			finally
			{
				section?.Dispose();
			}
		}

		/// <summary>
		/// Needs an attached drawing and a resolvable graphic object. The order is: write the XML,
		/// push the object to the drawing, refresh the text attributes, then notify the repository.
		/// </summary>
		public void UpdateDrawing(bool validateDrawingObject = true, bool ignoreMissingAttributes = false)
		{
			using (new IgnoreCadDocumentModificationsSection(Drawing, false))
			{
				SaveAsXml(GetCadObject());
				Drawing.CadObjects.Update(_CadObject, validateDrawingObject);
				UpdateTextAttributes(ignoreMissingAttributes);
				EntityRepository.OnEntityChanged(this);
			}
		}

		/// <summary>
		/// Only block references carry text attributes, so other objects are left as they are.
		/// </summary>
		public virtual void UpdateTextAttributes(bool ignoreMissingAttributes = false)
		{
			var thisObj = GetCadObject() as CadBlockReference;
			if (thisObj == null)
			{
				return;
			}

			var propertList = from item in GetType().GetProperties()
							  select new
							  {
								  item,
								  attrib = item.GetCustomAttributes(typeof(CadTextAttributeBindingAttribute), false).FirstOrDefault()
							  } into c
							  where c.attrib != null
							  select new { Name = c.item.Name, Value = c.item.GetValue(this, null), Attribut = c.attrib as CadTextAttributeBindingAttribute };
			foreach (var property in propertList)
			{
				// The attribute tag is TagText or, if that is null, the property name. For
				// example, ArrowMarkerEntity.Text with the value "?" sets tag "Text" to "?"
				// through the default format "{0}".
				var attribName = property.Attribut.TagText ?? property.Name;
				if (ignoreMissingAttributes && !Drawing.CadObjects.HasAttribute(thisObj, attribName))
				{
					continue;
				}
				var textAttrib = string.Format(property.Attribut.FormatString ?? "{0}", property.Value);
				Drawing.CadObjects.SetAttribute(thisObj, attribName, textAttrib);
			}
		}

		public virtual CadPolyLine GetBoundingLine2d()
		{
			return GetBoundingBox().AsPolyLine();
		}

		public virtual void LoadPropertiesFromSymbolLibrary(List<string> symbolFlags)
		{
		}

		/// <summary>
		/// Two distinct instances with the same handle compare equal here, while Equals stays
		/// reference-based.
		/// </summary>
		public static bool operator ==(CadEntity leftSide, CadEntity rightSide)
		{
			if (ReferenceEquals(leftSide, rightSide))
			{
				return true;
			}
			if ((object)leftSide == null || (object)rightSide == null)
			{
				return false;
			}
			return leftSide.Handle == rightSide.Handle;
		}

		public static bool operator !=(CadEntity leftSide, CadEntity rightSide)
		{
			return !(leftSide == rightSide);
		}

		protected static CadEntity DeserializeFromXml(Type serializedType, string xmlData)
		{
			var deserializer = new XmlSerializer(serializedType);
			// Character checking is off on both the read and the write side, so text written by
			// SaveAsXml can be read back here.
			var readerSettings = new XmlReaderSettings {CheckCharacters = false};
			using (var reader = XmlReader.Create(new StringReader(xmlData), readerSettings))
			{
				return (CadEntity)deserializer.Deserialize(reader);
			}
		}
		/// <summary>
		/// Errechnet die Entfernung zwischen dem eigenen Entity Objekt und einem anderen 
		/// </summary>
		protected virtual double GetDistanceTo(CadEntity entity) => Math.Abs(GetCadObject().GetBoundingBox().CenterPoint
																				  .DistanceTo(entity.GetCadObject().GetBoundingBox().CenterPoint));

		/// <summary>
		/// Null boxes are computed from the entities. Callers that already have a box pass it in to
		/// avoid recomputing it.
		/// </summary>
		public virtual bool IsChildOf(CadEntity parentEntity, BoundingBox parentBox = null, BoundingBox childBox = null)
		{
			childBox = childBox ?? GetBoundingBox();
			parentBox = parentBox ?? parentEntity.GetBoundingBox();
			return parentBox.Contains(childBox);
		}

		/// <summary>
		/// Serializes the runtime type, so subclass properties are included. It needs a
		/// registration attribute for the class id. Deserialize reads the string back with
		/// GetBinaryDataAsString.
		/// </summary>
		protected virtual void SaveAsXml(CadGraphicObject cadObject)
		{
			if (cadObject == null)
			{
				throw new ArgumentNullException("Zeichnungsobjekt darf nicht null sein.");
			}
			StringBuilder xmlStr = new StringBuilder();

			var serializer = new XmlSerializer(GetType());
			using (var writer = XmlWriter.Create(xmlStr, new XmlWriterSettings() { Indent = false, CheckCharacters = false }))
			{
				serializer.Serialize(writer, this);
			}
			cadObject.XData.ObjectType = EntityRegistration.EntityClassId;
			cadObject.XData.SetBinaryData(xmlStr.ToString());
		}

		protected virtual void OnBerechnungsrelevanteDatenChanged()
		{
			EntityRepository?.OnBerechnungsrelevanteDatenChanged(this);
		}

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Uses the default rule set (empty name) from the validation attributes on the runtime
		/// type.
		/// </summary>
		ValidationResults GetValidationResults() => ValidationFactory.CreateValidatorFromAttributes(GetType(), string.Empty).Validate(this);

		#endregion

		#region Object methods

		public const string EntityClassIdKey = "EntityClassId";
		public const string EntityDataKey = "EntityData";

		/// <summary>
		/// Shows the handle when there is one, otherwise the default type name.
		/// </summary>
		public override string ToString()
		{
			return _Handle?.ToString() ?? base.ToString();
		}

		#endregion

		/// <summary>
		/// The symbol that draws this entity interactively from its parameters; entities that are drawn
		/// otherwise have none.
		/// </summary>
		public virtual ICadSymbol CreateSymbol() => null;
	}

	/// <summary>
	/// Because EntityClassId is stored in XmlTypeAttribute.TypeName, the class id is also the XML
	/// type name used when the entity is serialized.
	/// </summary>
	[DebuggerDisplay("{EntityClassId}-{LocalizedEntityTypeName}")]
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
	public sealed class CadEntityRegistrationAttribute : XmlTypeAttribute
	{
		#region Properties

		/// <summary>
		/// Gets or sets the entity type.
		/// </summary>
		/// <value>The type of the entity.</value>
		public Type EntityType { get; set; }

		public string EntityClassId { get => TypeName; set => TypeName = value; }
		public string LocalizedEntityTypeName { get; set; }
		public string[] DefaultSearchLayers { get; set; }

		#endregion

		#region Constructors

		public CadEntityRegistrationAttribute(string entityClassId, string localizedEntityTypeName, params string[] defaultSearchLayers)
		{
			EntityClassId = entityClassId;
			LocalizedEntityTypeName = localizedEntityTypeName;
			DefaultSearchLayers = defaultSearchLayers;
		}

		#endregion
	}
}
