/*
 * Shows the smart block catalogue and, once it closes with OK, carries out the chosen action on
 * the selected block: edit, delete, insert or stamp. Editing opens the create dialog in edit mode
 * and then reopens a fresh catalogue dialog, whose result becomes this one's. Insertion loops in
 * the CAD editor so the same block can be placed repeatedly, carrying the last rotation forward.
 * The facets of the faceted search are rebuilt from the selected trade's tags whenever the trade
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Ui.ViewModels.SmartBlock;
using Talrovel.Ui.Wpf.Dialogs;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Talrovel.Common.Text;
using Talrovel.Utils.FacetedSearch.Facets;
using GridViewSearchPanel = Telerik.Windows.Controls.GridView.GridViewSearchPanel;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.Ui.Dialogs.SmartBlock
{

    /// <summary>
    /// Interaction logic for InsertSmartBlockDialog.xaml
    /// </summary>
    public partial class InsertSmartBlockDialog : TalrovelDialog
    {
        #region Constructors

        /// <summary>
        /// Builds the view model with a new message box service and the stamping callback; the
        /// private constructor below is reachable only through here.
        /// </summary>
        public InsertSmartBlockDialog(IEnumerable<TradeData> availableTrades, TradeData activeTrade, string blockDirectory, string customBlockDirectory,  ICadEditor cadEditor, string tempDirectory, Action<string, bool> blockStempelnFunc)
            :this()
        {

            InsertSmartBlockViewModel viewModel = new InsertSmartBlockViewModel(availableTrades, activeTrade, blockDirectory, customBlockDirectory, new Talrovel.Ui.Wpf.Dialogs.MessageBox.MessageBox(), cadEditor, tempDirectory, blockStempelnFunc);
      
            DataContext = viewModel;
        }

        private InsertSmartBlockDialog()
            {
                InitializeComponent();
        }

        /// <summary>
        /// Hides Window.ShowDialog, so the chosen action runs only when the call goes through an
        /// InsertSmartBlockDialog reference. A false or null result is returned as is, and an
        /// action key not listed below does nothing while the result stays true.
        /// </summary>
        public bool? ShowDialog()
        {
            // Dialog anzeigen
            bool? dialogResult = base.ShowDialog();

            if (dialogResult != true)
            {
                return dialogResult;
            }

            CadBlockDescriptionFileHelper cadBlockDescriptionFileHelper = ViewModel.SelectedSearchResult;

            switch (ViewModel.SelectedAktion.Key)
            {
                case SmartBlockAction.Bearbeiten:
                    // Edit only runs when a search result is selected, like insert and stamp.
                    if (cadBlockDescriptionFileHelper != null)
                    {
                        dialogResult = Bearbeiten(cadBlockDescriptionFileHelper.XmlFullFileName);
                    }
                    break;
                case SmartBlockAction.Löschen:
                    ViewModel.DeleteBlock();
                    break;
                case SmartBlockAction.Einfügen:
                    // Insert and stamp both need a drawing file path; a selected result without
                    // one is skipped without notice.
                    if (cadBlockDescriptionFileHelper?.DwgFullFileName != null)
                    {
                        Einfügen(ViewModel.CadEditor, cadBlockDescriptionFileHelper.DwgFullFileName, ViewModel.IsMirrored);
                    }
                    break;
                case SmartBlockAction.BlockStempeln:
                    if (cadBlockDescriptionFileHelper?.DwgFullFileName != null)
                    {
                        ViewModel.BlockStempelnFunc(cadBlockDescriptionFileHelper.DwgFullFileName, ViewModel.IsMirrored);
                    }
                    break;
            }

            return dialogResult;
        }
        #endregion

        #region Properties

        public InsertSmartBlockViewModel ViewModel => (InsertSmartBlockViewModel)DataContext;

        #endregion

        #region Methods

        /// <summary>
        /// Showing the panel needs no handling; only the hide transition continues below.
        /// </summary>
        private void GridViewDataControl_OnSearchPanelVisibilityChanged(object sender, VisibilityChangedEventArgs e)
        {
            if (e.NewVisibility == Visibility.Visible)
            {
                return;
            }

            // Sonst wird der Filtertext nicht gelöscht!
            Telerik.Windows.Controls.GridView.SearchPanel.GridViewSearchPanelCommands.ClearSearchValue.Execute(null, this.ChildrenOfType<GridViewSearchPanel>().FirstOrDefault());

            // Einfach immer wieder neu setzten, das verhindert die Anzeige!
            SearchResultGridView.ShowSearchPanel = true;
        }

        /// <summary>
        /// Facets are rebuilt from scratch on each trade change, so tags of a previously selected
        /// trade never remain. Three fixed text facets read CadBlockDescription properties by path.
        /// Each tag of the trade then adds a facet that indexes the description by the tag text;
        /// for example, tag Fire gives the expression CadBlockDescription["Fire"].
        /// </summary>
        private void Gewerk_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FacetedSearchViewer.FacetedSearch.Clear();

            TradeData gewerk = ViewModel.SelectedGewerk;

            FacetedSearchViewer.FacetedSearch.AddFacet(new StringFacet
            {
                DisplayName = "Autor",
                Expression = nameof(CadBlockDescription) + "." + nameof(CadBlockDescription.Autor)
            });

            FacetedSearchViewer.FacetedSearch.AddFacet(new StringFacet
            {
                DisplayName = "Zeichnungsart",
                Expression = nameof(CadBlockDescription) + "." + nameof(CadBlockDescription.Zeichnungsart)
            });

            FacetedSearchViewer.FacetedSearch.AddFacet(new StringFacet
            {
                DisplayName = "Netzabschnitt",
                Expression = nameof(CadBlockDescription) + "." + nameof(CadBlockDescription.Netzabschnitt)
            });

            foreach (Tag tag in gewerk.Tags)
            {
                FacetedSearchViewer.FacetedSearch.AddFacet(new StringFacet
                {
                    DisplayName = tag.ToString(),
                    Expression =  $@"{nameof(CadBlockDescription)}[""{tag}""]",
                    Converter = b => (bool) b ? "Ja" : "Nein"
                });
            }
        }

        private void SearchResultGridView_OnSelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Seitenumkehr zurücksetzen
            ViewModel.IsMirrored = false;
        }

        /// <summary>
        /// Opens the create dialog in edit mode, ignoring its result, then a fresh catalogue dialog
        /// with the same settings. That dialog's ShowDialog runs its own chosen action, so editing
        /// can repeat until the user picks another action or cancels.
        /// </summary>
        private bool? Bearbeiten(string xmlFullFileName)
        {
            CreateSmartBlockDialog smartBlockDialog = new CreateSmartBlockDialog(
                ViewModel.AvailableGewerke,
                ViewModel.SelectedGewerk,
                ViewModel.BlockDirectory,
                ViewModel.CustomBlockDirectory,
                ViewModel.CadEditor,
                ViewModel.TempDirectory);

            smartBlockDialog.EditSmartBlock(xmlFullFileName);

            InsertSmartBlockDialog smartBlockDialog2 = new InsertSmartBlockDialog(
                ViewModel.AvailableGewerke,
                ViewModel.SelectedGewerk,
                ViewModel.BlockDirectory,
                ViewModel.CustomBlockDirectory,
                ViewModel.CadEditor,
                ViewModel.TempDirectory,
                ViewModel.BlockStempelnFunc);
            return smartBlockDialog2.ShowDialog();
        }

        /// <summary>
        /// Each pass loads the block definition from the file anew and places a reference at the
        /// origin with scale 1.0 and the rotation left by the previous placement.
        /// </summary>
        private static void Einfügen(ICadEditor cadEditor, string dwgFullFileName, bool isMirrored)
        {
            double rotationZ = 0; 


            while(true)
            {
                CadBlockReference cadBlockReference = new CadBlockReference(cadEditor.Drawing.Blocks.CreateFromFile(dwgFullFileName), Point3d.Origin, 1.0)
                {
                    RotationZ = rotationZ
                } ;

                bool angleRestricted = false;
                Keys specialKeys = Keys.None;
                bool relativeMode = false;


                CadHandle result = cadEditor.TryInsertBlockReference("Einfügepunkt ?", cadBlockReference, out angleRestricted, out specialKeys, out relativeMode, 45.0, true, isMirrored, false);

                // A null or empty handle means no block was placed, which ends the loop.
                if(string.IsNullOrEmpty(result))
                {
                    break;
                }

                // The rotation the user ended with is carried into the next placement; for a
                // mirrored block 180 degrees is taken off, so 90 becomes -90.
                rotationZ = cadBlockReference.RotationZ;

                if (isMirrored)
                {
                    rotationZ -= 180.0;
                }

                // Each placed reference is exploded, with true passed, before the next pass
                // begins.
                cadEditor.Drawing.ExplodeHandle(result, true);

            }
    }

        #endregion
    }

}
