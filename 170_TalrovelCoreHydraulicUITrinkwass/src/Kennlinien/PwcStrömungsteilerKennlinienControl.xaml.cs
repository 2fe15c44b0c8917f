/*
 * Shows a flow divider's characteristic curves, texts and images through read-only wrappers around
 * the PwcStrömungsteilerKennlinienResult held in DataContext. The wrappers have no backing fields,
 * so a DataContext change is the only point where bindings are told to refresh.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Kennlinien;
using Talrovel.Material.CharacteristicCurves.Model;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Kennlinien
{
    /// <summary>
    /// Interaktionslogik für PwcStrömungsteilerKennlinienControl.xaml
    /// </summary>
    public partial class PwcStrömungsteilerKennlinienControl : UserControl, INotifyPropertyChanged
    {
        public PwcStrömungsteilerKennlinienControl()
        {
            this.InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        /// <summary>
        /// An empty property name tells WPF bindings that every property changed, so all wrappers
        /// reread from the new Result.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Jedes Binding re-evaluieren
            OnPropertyChanged("");
        }

        /// <summary>
        /// DataContext must be null or a PwcStrömungsteilerKennlinienResult: null makes every
        /// wrapper return null, and any other type makes the cast throw.
        /// </summary>
        public PwcStrömungsteilerKennlinienResult Result => (PwcStrömungsteilerKennlinienResult) DataContext;

        public IEnumerable<CurveParameters> CurveParameters => Result?.CurveParameters;

        public string KurzText1 => Result?.KurzText1;

        public string KurzText2 => Result?.KurzText2;

        public BitmapImage ManufacturerLogo => Result?.ManufacturerLogo;

        public BitmapImage ProductImage => Result?.ProductImage;


        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises nothing and returns false when the default comparer finds the values equal.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
