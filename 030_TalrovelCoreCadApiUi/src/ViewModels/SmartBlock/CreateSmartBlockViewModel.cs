using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Talrovel.Common;
using Talrovel.Common.Text;
using Talrovel.Core.CadCtrl;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.CadApi.Ui.ViewModels.SmartBlock
{
    /// <summary>
    /// Describes a smart block (name, author, trade, drawing kind, network section, tags) and stores the description as
    /// XML beside the block's drawing in the custom block folder; in edit mode it loads and rewrites an existing one.
    /// </summary>
    public class CreateSmartBlockViewModel : TalrovelDialogViewModel
    {
        private string _blockName;
        private TradeData _selectedGewerk;

        public CreateSmartBlockViewModel(IEnumerable<TradeData> availableTrades, TradeData activeTrade, string blockDirectory, string customBlockDirectory, ICadEditor cadEditor)
        {
            AvailableGewerke = availableTrades.ToArray();
            _selectedGewerk = activeTrade;
            BlockDirectory = blockDirectory;
            CustomBlockDirectory = customBlockDirectory;
            CadEditor = cadEditor;
            Autor = Environment.UserName;
            // "Grundriss" or "Schema", as the drawing the block comes from.
            Zeichnungsart = cadEditor?.Drawing?.DrawingInfo?.DrawingType.GetDescription();
        }

        public IEnumerable<TradeData> AvailableGewerke { get; }

        public TradeData SelectedGewerk
        {
            get => _selectedGewerk;
            set
            {
                _selectedGewerk = value;
                // The tags belong to the trade, so a new trade starts without tags.
                SelectedTags.Clear();
                OnPropertyChanged(nameof(SelectedGewerk));
            }
        }

        public string BlockDirectory { get; }

        public string CustomBlockDirectory { get; }

        public ICadEditor CadEditor { get; }

        public string BlockName
        {
            get => _blockName;
            set
            {
                _blockName = value;
                OnPropertyChanged(nameof(BlockName));
            }
        }

        public string Autor { get; set; }

        public string Zeichnungsart { get; set; }

        public Netzabschnitt? Netzabschnitt { get; set; }

        public ObservableCollection<Tag> SelectedTags { get; } = new ObservableCollection<Tag>();

        /// <summary>The drawing of the block, shown in the preview.</summary>
        public string FullPathDwgPreviewFileName { get; set; }

        /// <summary>The description file; set in edit mode, and by <see cref="SaveBlock"/> for a new block.</summary>
        public string FullPathXmlFileName { get; set; }

        public bool IsInEditMode { get; set; }

        /// <summary>The CAD view of the preview (a <see cref="Talrovel.Core.CadCtrl.CadControl"/>), made when a drawing is first opened.</summary>
        public object CadControl { get; private set; }

        public void OpenDrawingInCadControl(string fileName)
        {
            var cadControl = CadControl as CadControl ?? new CadControl();
            cadControl.OpenDrawing(fileName);
            CadControl = cadControl;
            OnPropertyChanged(nameof(CadControl));
        }

        public void LoadBlock()
        {
            var description = CadBlockDescriptionIo.Load(FullPathXmlFileName);
            BlockName = description.Name;
            Autor = description.Autor;
            Zeichnungsart = description.Zeichnungsart;
            Netzabschnitt = Enum.TryParse(description.Netzabschnitt, out Netzabschnitt abschnitt) ? abschnitt : (Netzabschnitt?)null;
            _selectedGewerk = AvailableGewerke.FirstOrDefault(t => t.OldId == description.GewerkId) ?? _selectedGewerk;
            SelectedTags.Clear();
            foreach (var tag in description.Tags)
            {
                SelectedTags.Add(tag);
            }

            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// A new block's description is named like its drawing in the custom block folder (the dialog copies the drawing
        /// there); in edit mode the loaded file is rewritten.
        /// </summary>
        public void SaveBlock()
        {
            if (!IsInEditMode)
            {
                Directory.CreateDirectory(CustomBlockDirectory);
                FullPathXmlFileName = Path.Combine(CustomBlockDirectory, BlockName.Trim() + ".xml");
            }

            CadBlockDescriptionIo.Save(new CadBlockDescription
            {
                Name = BlockName.Trim(),
                Autor = Autor,
                GewerkId = SelectedGewerk?.OldId,
                Zeichnungsart = Zeichnungsart,
                Netzabschnitt = Netzabschnitt?.ToString(),
                Tags = new HashSet<Tag>(SelectedTags)
            }, FullPathXmlFileName);
        }

        /// <summary>The block's files are named after the block, so it needs a name.</summary>
        protected override bool CanOk() => !string.IsNullOrWhiteSpace(BlockName) && base.CanOk();
    }
}
