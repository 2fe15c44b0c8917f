/*
 * A WPF user control for picking a CadColor from a list. Callers set the public ItemsSource, and
 * its change callback copies the new sequence into the internal CadColors property, which holds
 * the list the control itself uses. SelectedCadColor holds the chosen value and binds two-way by
 * default, so a binding on it writes the pick back without setting Mode=TwoWay.
 */
using Talrovel.Core.CadApi.CadFormat;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Studio.CadApi.Controls
{
    /// <summary>
    /// Interaction logic for CadColorPickerControl.xaml
    /// </summary>
    public partial class CadColorPickerControl : UserControl
    {
        /// <summary>
        /// No default value is given, so ItemsSource starts as null and the callback runs only when
        /// a different value is later set.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
                     DependencyProperty.Register("ItemsSource", typeof(IEnumerable<CadColor>), typeof(CadColorPickerControl),
                            new PropertyMetadata(OnItemsSourceChangedCallBack));

        private static void OnItemsSourceChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null new value clears the list the combo box shows.
            if (d is CadColorPickerControl usercontrol)
            {
                usercontrol.OnItemsSourceChanged();
            }
        }

        /// <summary>
        /// Both branches assign the same reference that ItemsSource holds, so CadColors always
        /// mirrors ItemsSource, including null.
        /// </summary>
        private void OnItemsSourceChanged()
        {

            if (ItemsSource != null)
            {
                CadColors = ItemsSource;
            }
            else
            {
                CadColors = null;
            }
        }

        internal IEnumerable<CadColor> CadColors
        {
            get { return (IEnumerable<CadColor>)GetValue(CadColorsProperty); }
            set { SetValue(CadColorsProperty, value); }
        }
     
        // Using a DependencyProperty as the backing store for CadColors.  This enables animation, styling, binding, etc...
        internal static readonly DependencyProperty CadColorsProperty =
            DependencyProperty.Register("CadColors", typeof(IEnumerable<CadColor>), typeof(CadColorPickerControl));

        public IEnumerable<CadColor> ItemsSource
        {
            get { return (IEnumerable<CadColor>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

   

        /// <summary>
        /// With BindsTwoWayByDefault set, a plain binding on this property pushes the user's choice
        /// back to its source.
        /// </summary>
        public static readonly DependencyProperty SelectedCadColorProperty =
        DependencyProperty.Register("SelectedCadColor", typeof(CadColor), typeof(CadColorPickerControl), new FrameworkPropertyMetadata() { BindsTwoWayByDefault = true });
       


        public CadColor SelectedCadColor
        {
            get { return (CadColor)GetValue(SelectedCadColorProperty); }
            set { SetValue(SelectedCadColorProperty, value); }
        }

        public CadColorPickerControl()
        {
            InitializeComponent();
        }
    }
}
