/*
 * Offers a fixed set of three zoom choices, each pairing a ZoomMode with a German label, and
 * tracks which one is selected. The constructor builds the list first and only then selects the
 * item for the given default mode, because the selection is looked up in that list.
 */
using Talrovel.Core.CadCtrl;
using Talrovel.Ui.Wpf.ViewModels;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.CadApi.Ui.ViewModels
{
    public class ZoomOptionsViewModel : ViewModelBase
    {
        private ZoomModeItem _selectedZoomModeItem;

        private IEnumerable<ZoomModeItem> _availableZoomModeItems;

        public ZoomModeItem SelectedZoomModeItem
        {
            get { return _selectedZoomModeItem; }

            set
            {
                // Items are compared by reference, so choosing the item that is already selected
                // raises no notification.
                if (value == _selectedZoomModeItem)
                {
                    return;
                }

                _selectedZoomModeItem = value;
                OnPropertyChanged(nameof(SelectedZoomModeItem));
            }
        }

        public IEnumerable<ZoomModeItem> AvailableZoomModeItems
        {
            get { return _availableZoomModeItems; }

            private set
            {
                _availableZoomModeItems = value;
                OnPropertyChanged(nameof(AvailableZoomModeItems));
            }
        }

        /// <summary>
        /// A list entry: Description is its label and ZoomMode is the value it stands for.
        /// </summary>
        public class ZoomModeItem
        {
            public string Description { get; set; }

            public ZoomMode ZoomMode { get; set; }
        }

        public ZoomOptionsViewModel(ZoomMode defaultZoomMode)
        {
            AvailableZoomModeItems = new List<ZoomModeItem>
            {
                new ZoomModeItem
                {
                    ZoomMode = ZoomMode.NoAction,
                    Description = "Keine Aktion"
                },
                new ZoomModeItem
                {
                    ZoomMode = ZoomMode.Center,
                    Description = "Zentrieren"
                },
                new ZoomModeItem
                {
                    ZoomMode = ZoomMode.ZoomAndCenter,
                    Description = "Zentrieren & Zoom"
                }
            };

            SetSelectedZoomMode(defaultZoomMode);
        }

        public void SetSelectedZoomMode(ZoomMode zoomMode)
        {
            // Single throws InvalidOperationException for any mode other than NoAction, Center or
            // ZoomAndCenter.
            SelectedZoomModeItem = AvailableZoomModeItems.Single(zi => zi.ZoomMode == zoomMode);
        }
    }
}
