/*
 * Preset Binding for validation: both constructors turn on IDataErrorInfo checks, update the
 * source on every property change, and raise Validation.Error events.
 */
using System.Windows.Data;

namespace Talrovel.Ui.Wpf.MarkupExtensions
{
    public class BindingWithValidation : Binding
    {
    public BindingWithValidation()
    {
        ValidatesOnDataErrors        = true;
        UpdateSourceTrigger          = UpdateSourceTrigger.PropertyChanged;
        NotifyOnValidationError      = true;
    }

    public BindingWithValidation(string path) : base(path)
    {
        ValidatesOnDataErrors        = true;
        UpdateSourceTrigger          = UpdateSourceTrigger.PropertyChanged;
        NotifyOnValidationError      = true;
    }
   }
}
