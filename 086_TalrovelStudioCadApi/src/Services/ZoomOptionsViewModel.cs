/*
 * Offers a fixed list of three zoom choices, each pairing a ZoomMode with a display label, and
 * tracks which one is selected, raising change notifications through ViewModelBase. The
 * constructor creates the zoom-and-center item first and then puts that same instance into the
 * list, so a selector bound to both properties finds the default among its entries.
 */
namespace Talrovel.Studio.CadApi.Services
{
    using System.Collections.Generic;
    using Talrovel.Common.ViewModels;

    public class ZoomOptionsViewModel : ViewModelBase, IZoomOptionsViewModel
	{
        private ZoomModeItem _selectedZoomModeItem;
        private List<ZoomModeItem> _availableZoomModeItems;
        
        public ZoomMode SelectedZoomMode
        {
            // Reads through the selected item, so this relies on SelectedZoomModeItem being
            // non-null; the constructor sets it first.
            get { return SelectedZoomModeItem.ZoomMode; }
        }

        public ZoomModeItem SelectedZoomModeItem
        {
            get
            {
                return _selectedZoomModeItem;
            }

            set
            {
                // This is a reference comparison because ZoomModeItem does not override equality,
                // so only re-assigning the same instance skips the notification.
                if (value == _selectedZoomModeItem) { return; }
                _selectedZoomModeItem = value;
                OnPropertyChanged("SelectedZoomModeItem");
            }
        }

        public List<ZoomModeItem> AvailableZoomModeItems
        {
            get
            {
                return _availableZoomModeItems;
            }

            // The constructor is the only place in this class that assigns the list.
            private set
            {
                _availableZoomModeItems = value;
                OnPropertyChanged("AvailableZoomModeItems");
            }
        }

        public ZoomOptionsViewModel()
        {
            SelectedZoomModeItem = new ZoomModeItem{ZoomMode = ZoomMode.ZoomAndCenter,
                                                    Description = "Zentrieren & Zoom"};

            AvailableZoomModeItems = new List<ZoomModeItem>
                                     {
                                         new ZoomModeItem{ZoomMode = ZoomMode.NoAction,
                                                          Description = "Keine Aktion"},
                                         new ZoomModeItem{ZoomMode = ZoomMode.Center,
                                                          Description = "Zentrieren"},
                                         SelectedZoomModeItem
                                     };
        }

        public class ZoomModeItem
        {
            public string Description { get; set; }
            public ZoomMode ZoomMode { get; set; }
        }

        public enum ZoomMode
        {
            NoAction,
            Center,
            ZoomAndCenter
        }
	}
}
