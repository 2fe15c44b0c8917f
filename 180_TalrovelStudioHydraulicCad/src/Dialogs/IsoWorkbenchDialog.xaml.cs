/*
 * Previews an isometric tree in a CAD view and shrinks its lines as the slider moves. Setting Tree
 * through the property also rebuilds Document and raises its change notification. The slider
 * handler always works from the stored Tree, so each move starts again from the unshrunk original.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Api.Upw;
using Talrovel.Studio.Hydraulic.Cad.Commands.Hidden.Upw;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.Hydraulic.Cad.Dialogs
{
    /// <summary>
    /// Interaction logic for IsoWorkbenchDialog.xaml
    /// </summary>
    public partial class IsoWorkbenchDialog : TalrovelDialog
    {
        public IsoWorkbenchDialog()
        {
            InitializeComponent();
            base.DataContext = new TalrovelDialogViewModel();
        }

        public static DependencyProperty TreeProperty =
            DependencyProperty.Register(nameof(Tree), typeof(UpwTree), typeof(IsoWorkbenchDialog));

        public UpwTree Tree
        {
            get => (UpwTree)GetValue(TreeProperty);
            set
            {
                // Document is refreshed only in this CLR setter. A value set through the
                // dependency property directly, for example by binding, leaves Document unchanged.
                SetValue(TreeProperty, value);
                Document = value.ToUpwDocument();
                base.OnPropertyChanged("Document");
            }
        }

        private UpwDocument _document;

        public UpwDocument Document
        {
            get => this._document;
            private set => this._document = value;
        }

        private void RangeBase_OnValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.Tree == null)
                return;
            // The slider value v becomes the rate (v - 100) * 0.01. For example, 50 gives -0.5.
            // The result is shown in the view, and Tree stays as it was.
            var newTree = UpwTreeModifier.ShrinkLines(this.Tree,
                (e.NewValue - 100) * 0.01);
            this.UpwCadView.Document = newTree.ToUpwDocument();
        }
    }
}
