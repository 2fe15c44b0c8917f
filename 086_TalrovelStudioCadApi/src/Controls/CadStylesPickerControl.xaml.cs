/*
 * Turns a list of text styles into a picker over their style IDs and keeps a two-way bound
 * selected ID in step with the combo box. Setting ItemsSource projects each CadTextStyle to its
 * StyleID and stores that sequence in the internal CadStyleIds property. Changing
 * SelectedCadStyleId looks the ID up in that sequence and writes the match to the combo box's
 * SelectedItem. The selection is applied only when SelectedCadStyleId changes, so an ID set before
 * ItemsSource is not pushed again when the items arrive.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Studio.CadApi.GraphicPrimitives;

namespace Talrovel.Studio.CadApi.Controls
{
    public partial class CadStylesPickerControl : UserControl
    {
        #region Dependency Properties

        /// <summary>
        /// Default is null, and every change runs OnItemsSourceChangedCallBack, which rebuilds
        /// CadStyleIds.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource",
            typeof(IEnumerable<CadTextStyle>),
            typeof(CadStylesPickerControl),
            new PropertyMetadata(
                null,
                OnItemsSourceChangedCallBack));

        /// <summary>
        /// Registered without metadata or a callback, because it only carries the ID sequence
        /// derived from ItemsSource.
        /// </summary>
        internal static readonly DependencyProperty CadStyleIdsProperty =
            DependencyProperty.Register(
                "CadStyleIds",
                typeof(IEnumerable<string>),
                typeof(CadStylesPickerControl));

        /// <summary>
        /// Binds two-way by default, so a plain binding in markup writes the picked ID back to its
        /// source.
        /// </summary>
        public static readonly DependencyProperty SelectedCadStyleIdProperty =
            DependencyProperty.Register(
                "SelectedCadStyleId",
                typeof(string),
                typeof(CadStylesPickerControl),
                new FrameworkPropertyMetadata(
                    null,
                    OnSelectedCadStyleIdChangedCallBack)
                { BindsTwoWayByDefault = true });

        #endregion

        public CadStylesPickerControl()
        {
            InitializeComponent();
        }

        #region ItemsSource

        private static void OnItemsSourceChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((CadStylesPickerControl)d).OnItemsSourceChanged();
        }

        private void OnItemsSourceChanged()
        {
            // Select is deferred, so CadStyleIds reflects the source's contents each time it is
            // enumerated rather than a snapshot. A null source clears the IDs.
            if (this.ItemsSource != null)
                this.CadStyleIds = ItemsSource.Select(i => i.StyleID);
            else
                this.CadStyleIds = null;
        }

        public IEnumerable<CadTextStyle> ItemsSource
        {
            get { return (IEnumerable<CadTextStyle>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        internal IEnumerable<string> CadStyleIds
        {
            get { return (IEnumerable<string>)GetValue(CadStyleIdsProperty); }
            set { SetValue(CadStyleIdsProperty, value); }
        }

        #endregion

        #region SelectedCadStyleId

        private static void OnSelectedCadStyleIdChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var value = (string)e.NewValue;

            ((CadStylesPickerControl)d).OnSelectedCadStyleIdChanged(value);
        }

        private void OnSelectedCadStyleIdChanged(string value)
        {
            // A null ID or a missing ID list leaves the current selection untouched. An ID that is
            // not in the list makes FirstOrDefault return null, which clears the selection.
            if (this.CadStyleIds != null && value != null)
                this.ComboBox.SelectedItem = this.CadStyleIds.FirstOrDefault(s => s == value);
        }

        public string SelectedCadStyleId
        {
            get { return (string)GetValue(SelectedCadStyleIdProperty); }
            set { SetValue(SelectedCadStyleIdProperty, value); }
        }

        #endregion
    }
}
