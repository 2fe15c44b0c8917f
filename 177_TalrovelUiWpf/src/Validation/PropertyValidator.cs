/*
 * Checks DataAnnotations ValidationAttributes on the public properties of an IDataErrorInfo
 * object. On first use it builds, by reflection, a map from each attributed property name to its
 * attributes and to a getter that reads the value from the object. Validate checks one property
 * and Error checks them all; both store the outcome in IsValid, which raises PropertyChanged when
 * it flips. ValidateAllPropertiesAndIndexer runs the attribute checks first and asks the object's
 * own indexer only after they pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Talrovel.Ui.Wpf.Validation
{
  /// <summary>
  /// Allows easy WPF property validation, for objects implementing IDataErrorInfo.
  /// </summary>
  public class PropertyValidator : INotifyPropertyChanged
  {
    /// <summary>
    /// Keyed only by properties with at least one attribute; holds the same keys as
    /// _propertyGetters.
    /// </summary>
    private readonly Lazy<Dictionary<string, ValidationAttribute[]>> _validators;

    private readonly Lazy<Dictionary<string, Func<PropertyValidator, object>>> _propertyGetters;

    /// <summary>
    /// Null until a validation has run; the IsValid getter uses this to start a first full pass.
    /// </summary>
    private bool? _isValid;

    private readonly IDataErrorInfo _objectToValidate;

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="PropertyValidator"/>-Klasse.
    /// </summary>
    /// <param name="objectToValidate">The object to validate.</param>
    public PropertyValidator(IDataErrorInfo objectToValidate)
    {
      _objectToValidate = objectToValidate;
      _validators = new Lazy<Dictionary<string, ValidationAttribute[]>>(LoadValidators);
      // Both maps are built on first access, not in the constructor.
      _propertyGetters = new Lazy<Dictionary<string, Func<PropertyValidator, object>>>(LoadPropertyGetters);
    }

    private Dictionary<string, ValidationAttribute[]> LoadValidators()
    {
      // Attributes are read once for the filter and again for the value; inherited attributes are
      // included.
      return _objectToValidate.GetType().GetProperties().Where(p => GetValidations(p).Any()).ToDictionary(p => p.Name, GetValidations);
    }

    private Dictionary<string, Func<PropertyValidator, object>> LoadPropertyGetters()
    {
      return _objectToValidate.GetType().GetProperties().Where(p => GetValidations(p).Any()).ToDictionary(p => p.Name, GetValueGetter);
    }

    /// <summary>
    /// Löst eine Validierung für die angegebene Eigenschaft aus. Wenn diese fehlerhaft ist, wird die
    /// Fehlermeldung(en) zurückgegeben. Ansonnsten wird ein leerer String zurückgegeben.
    /// Hinweis: Bei mehreren Validierungsfehlern wird eine mehrzeilige Fehlermeldung erzeugt.
    /// </summary>
    public string Validate(string propertyName)
    {
      // Unknown names and properties without attributes return an empty string and leave IsValid
      // unchanged.
      if (_propertyGetters.Value.ContainsKey(propertyName))
      {
        var propertyValue = _propertyGetters.Value[propertyName](this);

        // All failing attributes are collected; if Required and StringLength both fail, the result
        // has two lines joined with Environment.NewLine.
        var errors = _validators.Value[propertyName].Where(v => !v.IsValid(propertyValue))
          .Select(GetSaveErrorMessage).ToArray();

        // IsValid now describes only this property, not the whole object.
        IsValid = !errors.Any();

        return string.Join(Environment.NewLine, errors);
      }

      return string.Empty;
    }

    private string GetSaveErrorMessage(ValidationAttribute validationAttribute)
    {
      // With a resource name, the message is formatted with that name as the field-name argument;
      // otherwise the raw ErrorMessage is returned, which may be null.
      if (!string.IsNullOrEmpty(validationAttribute.ErrorMessageResourceName))
        return validationAttribute.FormatErrorMessage(validationAttribute.ErrorMessageResourceName);

      return validationAttribute.ErrorMessage;
    }

    /// <summary>
    /// Validates the indexer.
    /// </summary>
    /// <returns></returns>
    public bool ValidateIndexer()
    {
      var indexerError = TryGetIndexerError();

      return indexerError == null;
    }

    /// <summary>
    /// Führt für alle Properties die Validierung durch. Wenn eine oder mehrere fehlerhaft
    /// sind, wird false zurückgegeben.
    /// </summary>                               
    public bool ValidateAllProperties()
    {
      // Stops at the first invalid property, leaving IsValid false; properties are checked in
      // dictionary order.
      foreach (var pair in _propertyGetters.Value)
      {
        var propertyName = pair.Key;
        Validate(propertyName);
        if (!IsValid)
          return false;
      }

      return true;
    }

    /// <summary>
    /// Gets an error message indicating what is wrong with this object.
    /// </summary>
    /// <returns>An error message indicating what is wrong with this object. The default is an empty string ("").</returns>
    public string Error
    {
      get
      {
        // Pairs each property with each of its attributes and reads the property value once per
        // attribute.
        var errors =
            _validators.Value.SelectMany(validator => validator.Value, (validator, attribute) => new { validator, attribute })
                .Where(d => !d.attribute.IsValid(_propertyGetters.Value[d.validator.Key](this)))
                .Select(d => GetSaveErrorMessage(d.attribute))
                .ToArray();

        IsValid = !errors.Any();

        // Returns an empty string, not null, when everything is valid.
        return string.Join(Environment.NewLine, errors);
      }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is valid.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
    /// </value>
    public bool IsValid
    {
      get 
      {
        // Set to false before the first full pass; the result of ValidateAllProperties then
        // overwrites it.
        if (!_isValid.HasValue)
        {
          _isValid = false;
          _isValid = ValidateAllProperties();
        }

        return _isValid.Value;
      }
      set 
      { 
        // Notification is raised only when the value actually changes.
        if (_isValid != value)
        {
          _isValid = value;
          OnPropertyChanged(nameof(IsValid));
        }
      }
    }

    /// <summary>
    /// Returns all validations for the given PropertyInfo
    /// </summary>
    /// <param name="property">The PropertyInfo for which to query all validations</param>
    /// <returns>A list of validations</returns>
    private ValidationAttribute[] GetValidations(PropertyInfo property)
    {
      // Inherited attributes are included.
      return property.GetCustomAttributes(typeof(ValidationAttribute), true).Cast<ValidationAttribute>().ToArray();
    }

    /// <summary>
    /// Builds a Func that can be used to fetch the value of a given property on an object.
    /// </summary>
    /// <param name="property">The PropertyInfo representing the property we want to create the value getter for</param>
    /// <returns>The getter function to fetch the value of the property</returns>
    private Func<PropertyValidator, object> GetValueGetter(PropertyInfo property)
    {
      // The argument is ignored; the value is always read from _objectToValidate.
      return obj => property.GetValue(_objectToValidate, null);
    }

    /// <summary>
    /// Executed when the number of validation exceptions changes
    /// </summary>
    /// <param name="count">How many validations are now returning exceptions</param>
    public void ValidationExceptionsChanged(int count)
    {
    }

    /// <summary>
    /// Validiert alle Properties. Wenn alle Properties korrekt waren, wird der Indexer validiert.
    /// </summary>
    public string ValidateAllPropertiesAndIndexer()
    {
      // On an attribute failure, the Error text is returned, which checks every property again.
      if (!ValidateAllProperties())
        return Error;

      var indexerError = TryGetIndexerError();
      
      // Null means both the attributes and the indexer report no error.
      return indexerError == string.Empty
        ? null
        : indexerError;
    }

    private string TryGetIndexerError()
    {
      // Calls the object's indexer only for attributed properties and stops at the first non-empty
      // message. For a ValidatableViewModel, that indexer calls Validate again and updates IsValid
      // along the way.
      return _propertyGetters.Value.Select(keyValuePair => _objectToValidate[keyValuePair.Key])
        .FirstOrDefault(error => !string.IsNullOrEmpty(error));
    }

    /// <inheritdoc />
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Benachrichtigt über geänderte Eigenschaften.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      // Raised synchronously on the calling thread, unlike the dispatched notifications in
      // ViewModelBase.
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
