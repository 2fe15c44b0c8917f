/*
 * Shows one tab per CAD document filename and holds two selection sets as dependency properties:
 * references chosen in the parts list and handles chosen in the CAD view. Any change to either
 * set, and the Reset button, raises SelectedHandlesChanged. The Zoom button only raises ZoomAll.
 * The control draws no CAD content itself: subscribers read the properties when the events fire
 * and act on them.
 */
namespace Talrovel.Core.Partslist.UI.Views.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    using Talrovel.Core.Partslist.UI.ViewModels;

    /// <summary>
    ///     Interaktionslogik für TabbedCadSelectionControl.xaml
    /// </summary>
    public partial class TabbedCadSelectionControl : UserControl
    {
        /// <summary>
        /// Each new value rebuilds the tab items through CadDocumentsPropertyChangedCallback.
        /// </summary>
        public static readonly DependencyProperty CadDocumentFilenamesProperty = DependencyProperty.Register(
            "CadDocumentFilenames",
            typeof(IEnumerable<string>),
            typeof(TabbedCadSelectionControl),
            new PropertyMetadata(null, CadDocumentsPropertyChangedCallback));

        /// <summary>
        /// Defaults to an empty sequence rather than null, so readers can enumerate it without a
        /// null check. A change raises SelectedHandlesChanged.
        /// </summary>
        public static readonly DependencyProperty HandlesSelectedInStücklisteControlProperty =
            DependencyProperty.Register(
                "HandlesSelectedInStücklisteControl",
                typeof(IEnumerable<CadDocObjectsReference>),
                typeof(TabbedCadSelectionControl),
                new PropertyMetadata(Enumerable.Empty<CadDocObjectsReference>(), OnSelectedHandlesChangedCallback));

        /// <summary>
        /// Unlike the parts-list selection, this one defaults to null. A change raises
        /// SelectedHandlesChanged.
        /// </summary>
        public static readonly DependencyProperty HandlesSelectedInCadControlProperty =
            DependencyProperty.Register(
                "HandlesSelectedInCadControl",
                typeof(IEnumerable<string>),
                typeof(TabbedCadSelectionControl),
                new PropertyMetadata(null, OnSelectedHandlesChangedCallback));

        public TabbedCadSelectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Materialises the filenames into an array so the tab control gets a fixed item list. A
        /// tab is preselected only when none is selected yet, and an empty list leaves the
        /// selection null. Any other owner type causes an ArgumentException.
        /// </summary>
        private static void CadDocumentsPropertyChangedCallback(
            DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var tabbedCadSelectionControl = dependencyObject as TabbedCadSelectionControl;
            if (!(dependencyObject is TabbedCadSelectionControl))
            {
                throw new ArgumentException();
            }

            var radTabControl = tabbedCadSelectionControl.TabControl;
            var cadDocumentFilenames = (tabbedCadSelectionControl.CadDocumentFilenames ?? Enumerable.Empty<string>()).ToArray();
            radTabControl.ItemsSource = cadDocumentFilenames;
            if (radTabControl.SelectedItem == null)
            {
                radTabControl.SelectedItem = cadDocumentFilenames.FirstOrDefault();
            }
        }

        /// <summary>
        /// Enumerable.Empty returns one cached instance per element type. If a selection is already
        /// empty, assigning it again changes nothing and fires no callback. The explicit call after
        /// the assignments makes sure at least one notification goes out. Subscribers may therefore
        /// receive up to three.
        /// </summary>
        private void Button_Reset(object sender, RoutedEventArgs e)
        {
            this.HandlesSelectedInStücklisteControl = Enumerable.Empty<CadDocObjectsReference>();
            this.HandlesSelectedInCadControl = Enumerable.Empty<string>();
            this.OnSelectedHandlesChanged();
        }

        /// <summary>
        /// Has no effect when nobody subscribes.
        /// </summary>
        private void Button_ZoomAll(object sender, RoutedEventArgs e)
        {
            this.ZoomAll?.Invoke(this, EventArgs.Empty);
        }
        public IEnumerable<string> CadDocumentFilenames
        {
            get { return (IEnumerable<string>)GetValue(CadDocumentFilenamesProperty); }
            set { SetValue(CadDocumentFilenamesProperty, value); }
        }

        public IEnumerable<CadDocObjectsReference> HandlesSelectedInStücklisteControl
        {
            get { return (IEnumerable<CadDocObjectsReference>)GetValue(HandlesSelectedInStücklisteControlProperty); }
            set { SetValue(HandlesSelectedInStücklisteControlProperty, value); }
        }

        public IEnumerable<string> HandlesSelectedInCadControl
        {
            get { return (IEnumerable<string>)GetValue(HandlesSelectedInCadControlProperty); }
            set { SetValue(HandlesSelectedInCadControlProperty, value); }
        }

        /// <summary>
        /// Shared by both selection properties, so subscribers cannot tell which set changed and
        /// must read both.
        /// </summary>
        private static void OnSelectedHandlesChangedCallback(
            DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs e)
        {
            (dependencyObject as TabbedCadSelectionControl)?.OnSelectedHandlesChanged();
        }

        private void OnSelectedHandlesChanged()
        {
            this.SelectedHandlesChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SelectedHandlesChanged;
        public event EventHandler ZoomAll;
    }
}
