/*
 * Adds attribute-based validation to the view model base. A PropertyValidator built over this
 * instance checks the ValidationAttributes on its properties, and Error and the indexer of
 * IDataErrorInfo delegate to it. Reading IsValid or the indexer stores and announces validity, so
 * bindings to IsValid refresh as bound fields are validated. The range helpers read a property's
 * RangeAttribute for its minimum, maximum and message.
 */
using System.Linq;
using Talrovel.Ui.Wpf.Validation;

namespace Talrovel.Ui.Wpf.ViewModels
{
  public class ValidatableViewModel : ViewModelBase, IValidatable
  {
    private bool? _isValid;

    /// <summary>
    /// Set while the IsValid setter raises its notification; a nested set from a handler during
    /// that time is ignored.
    /// </summary>
    private bool _validationRunning;

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="ValidatableViewModel"/>-Klasse.
    /// </summary>
    public ValidatableViewModel()
    {
      // The validator keeps a reference to this instance and reads its properties by reflection.
      PropertyValidator = new PropertyValidator(this);
    }

    /// <summary>
    /// Gets an error message indicating what is wrong with this object.
    /// </summary>
    /// <returns>An error message indicating what is wrong with this object. The default is an empty string ("").</returns>
    [System.ComponentModel.Browsable(false)]
    public override string Error => PropertyValidator.Error;

    /// <summary>
    /// Gets or sets a value indicating whether this instance is valid.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
    /// </value>
    [System.ComponentModel.Browsable(false)]
    public virtual bool IsValid
    {
      get
      {
        // Each read runs the full validation, including the indexer, and pushes the result through
        // the setter so the notification fires when validity flips.
        var error = PropertyValidator.ValidateAllPropertiesAndIndexer();
        IsValid = error == null;
        return error == null;
      }
      set
      {
        // Re-entrant sets from inside a PropertyChanged handler are dropped, not queued.
        if (_validationRunning)
          return;
        _validationRunning = true;

        try
        {
          if (_isValid != value)
          {
            _isValid = value;
            OnPropertyChanged(nameof(IsValid));
          }
        }
        finally
        {
          _validationRunning = false;
        }
      }
    }

    /// <summary>
    /// Gets or sets the property validator.
    /// </summary>
    /// <value>
    /// The property validator.
    /// </value>
    [System.ComponentModel.Browsable(false)]
    public PropertyValidator PropertyValidator { get; set; }

    /// <summary>
    /// Gets the error message for the property with the given name.
    /// </summary>
    /// <value></value>
    [System.ComponentModel.Browsable(false)]
    public override string this[string columnName]
    {
      get
      {
        // After Validate, the validator's IsValid describes only this column, so this view model's
        // IsValid follows the column read last. Columns without attributes return an empty string.
        var error = PropertyValidator.Validate(columnName);
        IsValid = PropertyValidator.IsValid;
        return error;
      }
    }
    
    /// <summary>
    /// Gets the error message format that is used to describe an error to a user.
    /// </summary>
    public string GetRangeErrorMessage(string propertyName)
    {
      var rangeAttribute = GetRangeAttribute(propertyName);

      // The property name is filled into the attribute's message format as the field name.
      return rangeAttribute.FormatErrorMessage(propertyName);
    }

    /// <summary>
    /// Gets the maximum value allowed for the associated range.
    /// </summary>
    public double GetRangeMaximum(string propertyName)
    {
      var rangeAttribute = GetRangeAttribute(propertyName);

      // Minimum and Maximum are objects; they are converted through ToString and parsed with the
      // current culture. [Range(1, 10)] gives 10.0, and text that fails to parse gives 0.
      double.TryParse(rangeAttribute.Maximum.ToString(), out var value);

      return value;
    }

    /// <summary>
    /// Gets the minimum value allowed for the associated range.
    /// </summary>
    public double GetRangeMinimum(string propertyName)
    {
      var rangeAttribute = GetRangeAttribute(propertyName);

      double.TryParse(rangeAttribute.Minimum.ToString(), out var value);

      return value;
    }

    private System.ComponentModel.DataAnnotations.RangeAttribute GetRangeAttribute(string propertyName)
    {
      // Throws if there is no public property with this name (First) or if it lacks exactly one
      // RangeAttribute (Single).
      var rangeAttribute = (System.ComponentModel.DataAnnotations.RangeAttribute)GetType()
        .GetProperties().Where(p => p.Name == propertyName).Select(p => p)
        .First().GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.RangeAttribute), true).Single();

      return rangeAttribute;
    }
  }
}
