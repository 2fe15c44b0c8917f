/*
 * Provides the base class for sections shown as pages in the options window, combining a .NET
 * configuration section with a custom type descriptor and two change events. A property grid asks
 * the section for its properties through ICustomTypeDescriptor, and the filtered GetProperties
 * adds UserEditableConfigurationPropertyAttribute to the requested filter, so only properties
 * carrying that attribute are offered for editing. Writes through the indexer store the value in
 * the base configuration element and raise ConfigurationChanged with the key. SetData replaces the
 * whole content from another section and raises the event once with an empty key. Derived
 * properties raise PropertyChanged through OnPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Talrovel.Common.Services.Contracts.Configuration
{
    /// <summary>
    /// Basisklasse für ein Configurationsobjekt, welches in den
    /// Optionen angeboten wird.
    /// </summary>
    public class ExtendedConfigurationSection 
        : System.Configuration.ConfigurationSection, ICustomTypeDescriptor, INotifyPropertyChanged
    {
        /// <summary>
        /// Copies the content of another section into this one. The single ConfigurationChanged
        /// raised afterwards carries an empty key and a null value, so a handler cannot tell which
        /// entries changed and has to treat the whole section as changed.
        /// </summary>
        public void SetData(ExtendedConfigurationSection source)
        {
            // Reset is the inherited ConfigurationElement method that rebuilds this element's
            // values from the given parent element. It runs before the event, so handlers already
            // see the new values.
            Reset(source);
            // raise change event
            OnConfigurationChanged(string.Empty, null);
        }

        /// <summary>
        /// Standardmäßig False; bestimmt je nach Parameter
        /// die Gruppierung im Config PropertyGrid.
        /// </summary>
        public virtual bool IsGrouped => false;

        /// <summary>
        /// Steuert die Sichtbarkeit des Suchfelds im ConfigPropertyGrid
        /// </summary>
        public virtual Visibility PropertyGridSearchBoxVisibility => Visibility.Hidden;

        /// <summary>
        /// Indexer für den Zugriff auf alle Felder dieses Configuration-Objects.
        /// </summary>
        public new object this[string key]
        {
            // Reading goes straight to the base element storage and raises no event.
            get => base[key];
            set
            {
                // The write and the event happen only when the stored value and the new value
                // are not equal by value; otherwise the setter does nothing.
                if (!Equals(base[key], value))
                {
                    base[key] = value;
                    // The event is raised after the base write, so a handler that reads the
                    // section through the indexer sees the new value.
                    OnConfigurationChanged(key, value);
                }
            }
        }

        /// <summary>
        /// Event das beim Ändern eines der Properties gefeuert wird.
        /// </summary>
        public event EventHandler<ConfigurationChangedEventArgs> ConfigurationChanged;

        /// <summary>
        /// Virtual, so a derived section can react to every change, whether it comes from the
        /// indexer or from SetData. The event arguments carry the key and value exactly as passed
        /// in. An override has to call the base method, or the event is no longer raised.
        /// </summary>
        protected virtual void OnConfigurationChanged(string key, object value)
        {
            if (ConfigurationChanged != null)
                ConfigurationChanged(this, new ConfigurationChangedEventArgs(key, value));
        }

        #region ICustomTypeDescriptor

        /// <summary>
        ///     Returns a collection of custom attributes for this instance of a component.
        ///     Gibt eine Auflistung benutzerdefinierter Attribute für diese Instanz eines Komponente zurück.
        /// </summary>
        /// <returns>An System.ComponentModel.AttributeCollection containing the attributes for this object.</returns>
        public AttributeCollection GetAttributes()
        {
            // Like the other descriptor members below, this delegates to TypeDescriptor with the
            // runtime type rather than with this instance. As a result, the attributes, converters
            // and editors declared on the derived section class are the ones reported.
            return TypeDescriptor.GetAttributes(GetType());
        }

        /// <summary>
        /// Gibt den Klassennamen dieses Objekts zurück.
        /// </summary>
        /// <returns>A System.String containing the class name of the object, or null if the class does not have a name.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Return", Justification = "Interface requirement")]
        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(GetType());
        }

        /// <summary>
        /// Gibt den Namen dieses Objekts zurück.
        /// </summary>
        /// <returns>A System.String containing the name of the object, or null if the object does not have a name.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Return", Justification = "Interface requirement")]
        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(GetType());
        }

        /// <summary>
        /// Gibt den Konverter für diese Instanz eines Komponenten zurück.
        /// </summary>
        /// <returns>A System.ComponentModel.TypeConverter that is the converter for this object, or null if there is no System.ComponentModel.TypeConverter for this object.</returns>
        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(GetType());
        }

        /// <summary>
        /// Gibt das Standard-Ereignis für diese Instanz eines Komponenten an.
        /// </summary>
        /// <returns>An System.ComponentModel.EventDescriptor that represents the default event for this object, or null if this object does not have events.</returns>
        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(GetType());
        }

        /// <summary>
        /// Gibt die Standardeigenschaft für diese Instanz einer Komponente zurück.
        /// </summary>
        /// <returns>A System.ComponentModel.PropertyDescriptor that represents the default property for this object, or null if this object does not have properties.</returns>
        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(GetType());
        }

        /// <summary>
        /// Gibt einen Editor des angegebenen Typs für diese Instanz eines Komponenten zurück.
        /// </summary>
        /// <param name="editorBaseType">Ein System.Type, der den Typ des zu suchenden Editors darstellt.</param>
        /// <returns>An System.Object of the specified type that is the editor for this object, or null if the editor cannot be found.</returns>
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(GetType(), editorBaseType);
        }

        /// <summary>
        /// Gibt die für die angegebene Attributmatrix filterbaren Ereignisse dieser Instanz eines Komponenten zurück.
        /// </summary>
        /// <param name="attributes">Ein System.Attribute-Array, das als Filter verwendet werden soll.</param>
        /// <returns>An System.ComponentModel.EventDescriptorCollection that represents the filtered events for this object.</returns>
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(GetType(), attributes);
        }

        /// <summary>
        /// Gibt die Ereignisse für diese Instanz einer Komponente zurück.
        /// </summary>
        /// <returns>An System.ComponentModel.EventDescriptorCollection that represents the events for this component instance.</returns>
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(GetType());
        }

        /// <summary>
        /// Gibt die für diese Komponenteninstanz filterbaren Eigenschaften zurück. Dabei wird ein Attribut-Array als Filter verwendet.
        /// </summary>
        /// <param name="attributes">Ein System.Attribute-Array, das als Filter verwendet werden soll.</param>
        /// <returns>A System.ComponentModel.PropertyDescriptorCollection that represents the filtered properties for this component instance.</returns>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // The caller's filter is copied into a list so the marker attribute can be appended
            // without changing the caller's array. TypeDescriptor returns only properties that
            // match every attribute in the filter. For example, a property grid that asks for
            // browsable properties gets only those that are both browsable and marked as
            // user-editable.
            var list = new List<Attribute>();
            list.AddRange(attributes);
            list.Add(new UserEditableConfigurationPropertyAttribute());

            var props = TypeDescriptor.GetProperties(GetType(), list.ToArray());

            return props;
        }

        /// <summary>
        /// Gibt die Eigenschaften für diese Instanz eines Komponenten zurück.
        /// </summary>
        /// <returns>A System.ComponentModel.PropertyDescriptorCollection that represents the properties for this component instance.</returns>
        public PropertyDescriptorCollection GetProperties()
        {
            // The unfiltered overload adds no marker, so it returns every public property of the
            // runtime type, including properties not meant for the options grid.
            return TypeDescriptor.GetProperties(GetType());
        }

        /// <summary>
        ///     Returns an object that contains the property described by the
        ///     specified property descriptor.
        ///     Gibt ein Objekt zurück, das die durch den angegebenen Eigenschaftendeskriptor beschriebene Eigenschaft enthält.
        /// </summary>
        /// <param name="pd">A System.ComponentModel.PropertyDescriptor that represents the property
        ///     whose owner is to be found.</param>
        /// <returns>
        ///     An System.Object that represents the owner of the specified property.
        /// </returns>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Returning the section itself means the descriptors read and write values on this
            // instance for every property.
            return this;
        }
        #endregion ICustomTypeDescriptor

        #region PropertyChanged

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so a setter in a derived section
        /// can call this without an argument.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }


    /// <summary>
    /// Property-Attribute welches ein Property als im ConfigPropertyGrid
    /// anzeigbar und bearbeitbar markiert.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class UserEditableConfigurationPropertyAttribute : Attribute
    {
    }

    /// <summary>
    /// Klassen-Attribute welches ein ConfigurationsObjekt als Optionen-Seite markiert.
    /// Der Categorie-Wert bestimmt im Optionenfenster die Einordnung.
    /// </summary>
    // ReSharper disable once ClassNeverInstantiated.Global
    [AttributeUsage(AttributeTargets.Class)]
    public class UserEditableConfigurationSectionAttribute : Attribute
    {
        /// <summary>
        /// The category is set only through the constructor, so every use of the attribute has to
        /// supply one.
        /// </summary>
        public string Categorie { get; private set; }
        public UserEditableConfigurationSectionAttribute(string categorie)
        {
            this.Categorie = categorie;
        }
    }
}
