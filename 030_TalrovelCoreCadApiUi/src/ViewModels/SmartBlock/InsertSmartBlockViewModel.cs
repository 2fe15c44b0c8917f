/*
 * Builds the list of block descriptions for one trade by scanning two folders for XML files, and
 * rebuilds that list whenever the trade changes or a block is deleted. The constructor, the trade
 * setter and DeleteBlock all end in LoadSearchResults, which reads every description file again.
 * The selection, the chosen action and the mirrored flag are plain bindable state.
 * BlockStempelnFunc is only held here for the dialog and is not called in this class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.CadApi.Ui.ViewModels.SmartBlock
{
    /// <summary>
    /// Lists the smart blocks of the selected trade (the descriptions found in the block folder and the custom block
    /// folder) for the faceted search, and holds the chosen block and the action the dialog runs on it after OK.
    /// </summary>
    public class InsertSmartBlockViewModel : TalrovelDialogViewModel
    {
        private readonly IMessageBox _messageBox;
        private TradeData _selectedGewerk;
        /// <summary>
        /// Starts as an empty array, so bindings see an empty list rather than null before the
        /// first load.
        /// </summary>
        private IEnumerable<CadBlockDescriptionFileHelper> _searchResults = new CadBlockDescriptionFileHelper[0];
        private CadBlockDescriptionFileHelper _selectedSearchResult;
        private KeyValuePair<SmartBlockAction, string> _selectedAktion;
        private bool _isMirrored;

        public InsertSmartBlockViewModel(IEnumerable<TradeData> availableTrades, TradeData activeTrade, string blockDirectory, string customBlockDirectory,
            IMessageBox messageBox, ICadEditor cadEditor, string tempDirectory, Action<string, bool> blockStempelnFunc)
        {
            AvailableGewerke = availableTrades.ToArray();
            BlockDirectory = blockDirectory;
            CustomBlockDirectory = customBlockDirectory;
            _messageBox = messageBox;
            CadEditor = cadEditor;
            TempDirectory = tempDirectory;
            BlockStempelnFunc = blockStempelnFunc;
            // AvailableAktionen is initialised before the constructor body runs, so First gives
            // the first pair of SmartBlockAction as the default action.
            _selectedAktion = AvailableAktionen.First();
            // This is set last and through the property, because its setter scans BlockDirectory
            // and CustomBlockDirectory, so both must already be assigned; the call also fills
            // SearchResults for the active trade.
            SelectedGewerk = activeTrade;
        }

        public IEnumerable<TradeData> AvailableGewerke { get; }

        /// <summary>A new trade lists its own blocks.</summary>
        public TradeData SelectedGewerk
        {
            get => _selectedGewerk;
            set
            {
                _selectedGewerk = value;
                LoadSearchResults();
                OnPropertyChanged(nameof(SelectedGewerk));
            }
        }

        public string BlockDirectory { get; }

        public string CustomBlockDirectory { get; }

        public ICadEditor CadEditor { get; }

        public string TempDirectory { get; }

        /// <summary>Stamps the block drawing (file name, mirrored) into the drawing.</summary>
        public Action<string, bool> BlockStempelnFunc { get; }

        /// <summary>The blocks of the selected trade, the items of the faceted search.</summary>
        public IEnumerable<CadBlockDescriptionFileHelper> SearchResults
        {
            get => _searchResults;
            private set
            {
                _searchResults = value;
                OnPropertyChanged(nameof(SearchResults));
            }
        }

        public CadBlockDescriptionFileHelper SelectedSearchResult
        {
            get => _selectedSearchResult;
            set
            {
                _selectedSearchResult = value;
                OnPropertyChanged(nameof(SelectedSearchResult));
            }
        }

        public IEnumerable<KeyValuePair<SmartBlockAction, string>> AvailableAktionen { get; } = EnumExtensions.GetAsKeyValuePairs<SmartBlockAction>().ToArray();

        public KeyValuePair<SmartBlockAction, string> SelectedAktion
        {
            get => _selectedAktion;
            set
            {
                _selectedAktion = value;
                OnPropertyChanged(nameof(SelectedAktion));
            }
        }

        public bool IsMirrored
        {
            get => _isMirrored;
            set
            {
                _isMirrored = value;
                OnPropertyChanged(nameof(IsMirrored));
            }
        }

        /// <summary>After the user confirms, deletes the description and drawing of the selected block.</summary>
        public void DeleteBlock()
        {
            CadBlockDescriptionFileHelper block = SelectedSearchResult;
            if (block == null)
            {
                return;
            }

            // Any answer but Yes leaves both files in place.
            if (_messageBox.Show($"Soll der Block \"{block.CadBlockDescription.Name}\" gelöscht werden?", "Block löschen",
                    TalrovelMessageBoxButton.YesNo, TalrovelMessageBoxImage.Question) != TalrovelMessageBoxResult.Yes)
            {
                return;
            }

            // The description is deleted before the drawing; File.Delete does nothing for a file
            // that does not exist.
            File.Delete(block.XmlFullFileName);
            File.Delete(block.DwgFullFileName);
            // The selection is cleared before the reload, because the helper of the deleted block
            // will not be part of the new list.
            SelectedSearchResult = null;
            LoadSearchResults();
        }

        private void LoadSearchResults()
        {
            // Both folders are searched with subfolders, and a missing folder is skipped; every
            // XML file is parsed, and a description is kept only when its GewerkId equals the
            // trade's OldId. With a null trade the id is null, so only descriptions without a
            // GewerkId match. ToList fixes the result, so the files are read once per load and not
            // on each enumeration.
            SearchResults = new[] { BlockDirectory, CustomBlockDirectory }
                .Where(Directory.Exists)
                .SelectMany(d => Directory.GetFiles(d, "*.xml", SearchOption.AllDirectories))
                .Select(f => new CadBlockDescriptionFileHelper { XmlFullFileName = f, CadBlockDescription = CadBlockDescriptionIo.Load(f) })
                .Where(b => b.CadBlockDescription.GewerkId == _selectedGewerk?.OldId)
                .ToList();
        }
    }
}
