/*
 * Hosts a CadTextEditorViewModel in a modal dialog and reports the dialog result through the
 * IEditor<CadText> contract.
 */
#region Using Directives

using Talrovel.Studio.CadApi.PelneFen.ViewModels;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.UI.WPF.Dialogs;
using System.Windows.Media.Effects;
using Telerik.Windows.Controls;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using VectorDraw.Professional.vdObjects;
using System.Windows.Controls;
using Talrovel.Studio.UI.WPF;
using Talrovel.Studio.UI.WPF.Drawing;
using Talrovel.Studio.Engine.Contracts.UserInterface.Views;

#endregion

namespace Talrovel.Studio.CadApi.PelneFen.Views
{
    /// <summary>
    /// Interaction logic for CadTextEditorDialog.xaml
    /// </summary>
    public partial class CadTextEditorDialog : StudioBaseDialog, IEditor<CadText>
    {
        public CadTextEditorDialog(CadTextEditorViewModel cadTextEditorViewModel)
        {
            InitializeComponent();

            // The view model is set on the CadTextEditor element rather than the window, so only
            // that element and its children inherit it as DataContext.
            CadTextEditor.DataContext = cadTextEditorViewModel;
        }

        public bool? Edit(CadText objectToEdit)
        {
            // ShowDialog blocks until the window closes and returns its DialogResult.
            var result =  ShowDialog();

            return result;
        }

        public void SubmitChanges()
        {
        }

        public CadTextEditorViewModel TextEditorViewModel
        {
            // Casts whatever DataContext holds, so a value of another type there makes this getter
            // throw InvalidCastException.
            get { return (CadTextEditorViewModel)CadTextEditor.DataContext; }
            set {CadTextEditor.DataContext = value; }
        }
    }
}
