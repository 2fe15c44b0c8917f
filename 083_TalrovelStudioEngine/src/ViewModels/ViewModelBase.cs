namespace Talrovel.Studio.Engine.ViewModels
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// </summary>
    [DataContract]
    public class ViewModelBase : INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        ///   Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///   Gets an error message indicating what is wrong with this object.
        /// </summary>
        /// <value> The error message for the property. The default is an empty string (""). </value>
        /// <returns> An error message indicating what is wrong with this object. The default is an empty string (""). </returns>
        public virtual string Error
        {
            get { return null; }
        }

        /// <summary>
        ///   Gets the Error message for the property with the given name.
        /// </summary>
        /// <value> The error message for the property. The default is an empty string (""). </value>
        /// <param name="columnName"> </param>
        /// <returns> The error message for the property. The default is an empty string (""). </returns>
        public virtual string this[string columnName]
        {
            get { return null; }
        }

        /// <summary>
        ///   Called when [property changed].
        /// </summary>
        /// <param name="propertyName"> Name of the property. </param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        ///   Sets the field and raises PropertyChanged for the property the expression names, if the value changed.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, System.Linq.Expressions.Expression<System.Func<T>> property)
        {
            if (System.Collections.Generic.EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(((System.Linq.Expressions.MemberExpression)property.Body).Member.Name);
            return true;
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="ViewModelBase" /> class.
        /// </summary>
        public ViewModelBase()
        {
        }
    }
}
