/*
 * Provides a user control that shows a list of FließwegLängeMitRWertViewModel items in a grid. The
 * host binds the item list, the selected item and six header texts through dependency properties.
 * The code-behind only registers these properties and loads the markup. It never reads any of them
 * itself and registers no change callbacks, so each value reaches the view only through bindings.
 */
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Auslegung
{
    /// <summary>
    /// Interaktionslogik für RWertGridControl.xaml
    /// </summary>
    public partial class RWertGridControl : UserControl
    {

        /// <summary>
        /// Typed as the generic IEnumerable, so WPF rejects a value that does not implement
        /// IEnumerable&lt;FließwegLängeMitRWertViewModel&gt; with an ArgumentException. The default
        /// value is null.
        /// </summary>
        public static readonly DependencyProperty RWertItemsSourceProperty =
          DependencyProperty.Register(
              nameof(RWertItemsSource),
              typeof(System.Collections.Generic.IEnumerable<FließwegLängeMitRWertViewModel>),
              typeof(RWertGridControl),
              new PropertyMetadata(null));

        /// <summary>
        /// Plain wrapper: bindings go through GetValue and SetValue directly and bypass this
        /// property, so no extra logic belongs in the accessors.
        /// </summary>
        public IEnumerable<FließwegLängeMitRWertViewModel> RWertItemsSource
        {
            get => (IEnumerable<FließwegLängeMitRWertViewModel>)GetValue(RWertItemsSourceProperty);
            set => SetValue(RWertItemsSourceProperty, value);
        }


        /// <summary>
        /// Registered with default metadata, so a binding is one-way unless the host sets
        /// Mode=TwoWay to receive selections made inside the control.
        /// </summary>
        public static readonly DependencyProperty RwertSelectedItemProperty =
          DependencyProperty.Register(
              nameof(RwertSelectedItem),
              typeof(FließwegLängeMitRWertViewModel),
              typeof(RWertGridControl),
              new PropertyMetadata(null));

        public FließwegLängeMitRWertViewModel RwertSelectedItem
        {
            get => (FließwegLängeMitRWertViewModel)GetValue(RwertSelectedItemProperty);
            set => SetValue(RwertSelectedItemProperty, value);
        }


        /// <summary>
        /// First of six header texts that are all registered the same way: typed as string, null by
        /// default, with no callback, and each independent of the others.
        /// </summary>
        public static readonly DependencyProperty HeaderSpalte1Zeile1Property =
            DependencyProperty.Register(
                nameof(HeaderSpalte1Zeile1),
                typeof(string),
                typeof(RWertGridControl),
                new PropertyMetadata(null));

        public string HeaderSpalte1Zeile1
        {
            get => (string)GetValue(HeaderSpalte1Zeile1Property);
            set => SetValue(HeaderSpalte1Zeile1Property, value);
        }

        public static readonly DependencyProperty HeaderSpalte1Zeile2Property =
            DependencyProperty.Register(
                nameof(HeaderSpalte1Zeile2),
                typeof(string),
                typeof(RWertGridControl),
                new PropertyMetadata(null));

        public string HeaderSpalte1Zeile2
        {
            get => (string)GetValue(HeaderSpalte1Zeile2Property);
            set => SetValue(HeaderSpalte1Zeile2Property, value);
        }

        public static readonly DependencyProperty HeaderSpalte1Zeile3Property =
            DependencyProperty.Register(
                nameof(HeaderSpalte1Zeile3),
                typeof(string),
                typeof(RWertGridControl),
                new PropertyMetadata(null));

        public string HeaderSpalte1Zeile3
        {
            get => (string)GetValue(HeaderSpalte1Zeile3Property);
            set => SetValue(HeaderSpalte1Zeile3Property, value);
        }

        public static readonly DependencyProperty HeaderSpalte2Zeile1Property =
            DependencyProperty.Register(
                nameof(HeaderSpalte2Zeile1),
                typeof(string),
                typeof(RWertGridControl),
                new PropertyMetadata(null));

        public string HeaderSpalte2Zeile1
        {
            get => (string)GetValue(HeaderSpalte2Zeile1Property);
            set => SetValue(HeaderSpalte2Zeile1Property, value);
        }

        public static readonly DependencyProperty HeaderSpalte2Zeile2Property =
            DependencyProperty.Register(
                nameof(HeaderSpalte2Zeile2),
                typeof(string),
                typeof(RWertGridControl),
                new PropertyMetadata(null));

        public string HeaderSpalte2Zeile2
        {
            get => (string)GetValue(HeaderSpalte2Zeile2Property);
            set => SetValue(HeaderSpalte2Zeile2Property, value);
        }

        public static readonly DependencyProperty HeaderSpalte2Zeile3Property =
            DependencyProperty.Register(
                nameof(HeaderSpalte2Zeile3),
                typeof(string),
                typeof(RWertGridControl),
                new PropertyMetadata(null));

        public string HeaderSpalte2Zeile3
        {
            get => (string)GetValue(HeaderSpalte2Zeile3Property);
            set => SetValue(HeaderSpalte2Zeile3Property, value);
        }

        /// <summary>
        /// InitializeComponent loads the markup. Without it none of the named elements or bindings
        /// exist.
        /// </summary>
        public RWertGridControl()
        {
            this.InitializeComponent();
        }
    }
}
