/*
 * Grid-spacing editor that turns button clicks and typed values into AdjustGrid commands on the
 * active project's CAD document. CadDocument is looked up fresh from the project services on each
 * use, and the active-document event only raises PropertyChanged so that bindings pick up the new
 * document.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Services;


namespace Talrovel.Studio.Hydraulic.Cad.Controls
{
    /// <summary>
    /// Interaction logic for RasterEditorControl.xaml
    /// </summary>
    public partial class RasterEditorControl : INotifyPropertyChanged
    {
        #region Fields
        private readonly IProjectServices _projectServices;
        #endregion

        public RasterEditorControl()
        {
            _projectServices = ServiceLocator.Resolve<IProjectServices>();

            ServiceLocator.Resolve<IGlobalEventAggregator>().Subscribe<ActiveDocumentChangedEvent>(OnActiveDocumentChanged);
            InitializeComponent();
        }
        #region Public Properties

        /// <summary>
        /// Null when there is no active project or active document, or when the document is not an
        /// IDwgDocument; the click and text handlers dereference it directly, so they need an open
        /// drawing.
        /// </summary>
        public CadDocument CadDocument =>
            (_projectServices.ActiveProject?.ActiveDocument as IDwgDocument)?.CadDocument;

        #endregion



        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void _TxtGirdValue_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key==System.Windows.Input.Key.Return)
            {
                SetGridSize();
            }
        }
        private void btnDecGrid_Click(object sender, RoutedEventArgs e)
        {
            // The argument is just "-" or "+"; the size of the step is decided by the AdjustGrid
            // command.
            CadDocument.CommandLine.ExecuteCommand("AdjustGrid -");
        }

        private void btnIncGrid_Click(object sender, RoutedEventArgs e)
        {
            CadDocument.CommandLine.ExecuteCommand("AdjustGrid +");
        }
        private void OnActiveDocumentChanged(ActiveDocumentChangedEvent obj)
        {
            OnPropertyChanged(nameof(CadDocument));
        }

        private void SetGridSize()
        {
            // Both parsing and the later string concatenation use the current culture; text that
            // does not parse is ignored, and 2.5 under a culture with a dot separator is sent as
            // "AdjustGrid 2.5".
            if (!double.TryParse(_TxtGirdValue.Text, out double parsedValue))
            {
                return;
            }
            CadDocument.CommandLine.ExecuteCommand("AdjustGrid " + parsedValue);
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            SetGridSize();
        }
    }
}
