/*
 * Offers the radiator connection types and valve positions a user may pick when assigning heating
 * surfaces, and stores the chosen items and the wall distance in the options model. The
 * constructor fills both lists with every option and preselects the first entry of each only where
 * the model has no selection yet. PasseOptionenAnHeizkoerperAn then narrows the lists to what a
 * given radiator entity permits, hides a list that ends up empty and replaces a selection the
 * radiator does not allow. The list and visibility properties raise change notifications so bound
 * controls follow these updates.
 */
using Talrovel.Studio.Heizlast.Optionen;
using System.Collections.Generic;
using Talrovel.Ui.Wpf.ViewModels;
using Talrovel.Ui.Wpf;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using System.Linq;
using Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper;

namespace Talrovel.Studio.Heizlast.ViewModels
{
    public class CreateHeizflaechenZuordnungOptionenViewModel : TalrovelDialogViewModel
    {
        /// <summary>
        /// The current choice list is replaced, never edited in place, whenever it is narrowed.
        /// </summary>
        List<AnschlussArtItem> _heizkoerperAnschlussArten;
        List<VentilPositionItem> _heizkoerperVentilPositionen;
        /// <summary>
        /// These flags start as true, so every option shows until a radiator narrows the lists.
        /// </summary>
        private bool _isVentilPositionVisible = true;
        private bool _isAnschlussartVisible = true;
        private bool _isAbstandWandVisible = true;

        public CreateHeizflaechenZuordnungOptionenViewModel(CreateHeizflaechenZuordnungOptionen model)
        {
            Model = model;
            HeizkoerperAnschlussArten = new List<AnschlussArtItem>()
            {
                new AnschlussArtItem(){ AnschlussArt = AnschlussArt.Wechselseitig, Description = "Wechselseitig"},
                new AnschlussArtItem(){ AnschlussArt = AnschlussArt.Reitend, Description = "Reitend"},
                new AnschlussArtItem(){ AnschlussArt = AnschlussArt.Einseitig, Description = "Einseitig"}
            };

            HeizkoerperVentilPositionen = new List<VentilPositionItem>()
            {
                new VentilPositionItem(){Position = VentilPosition.Links, Description = "Links"},
                new VentilPositionItem(){Position = VentilPosition.Rechts, Description = "Rechts"}
            };

            // A model that arrives with a selection keeps it; only a missing one defaults, here to
            // Wechselseitig, the first entry.
            if (SelectedHeizkoerperAnschlussArtItem == null)
            {
                SelectedHeizkoerperAnschlussArtItem = HeizkoerperAnschlussArten[0];
            }

            if (SelectedHeizkoerperVentilPositionItem == null)
            {
                SelectedHeizkoerperVentilPositionItem = HeizkoerperVentilPositionen[0];
            }
        }

        public CreateHeizflaechenZuordnungOptionen Model { get; set; }

        public HeizlastGewerkViewModelAlt HeizlastGewerkViewModelAlt { get; set; }

        /// <summary>
        /// Filters the current lists, not the full set built in the constructor, so repeated calls
        /// narrow them further and an option dropped for one radiator does not come back for the
        /// next. Example: if the radiator allows only Reitend and Einseitig while Wechselseitig is
        /// selected, the list becomes those two, the selection moves to Reitend and the list stays
        /// visible.
        /// </summary>
        public void PasseOptionenAnHeizkoerperAn(HeizkoerperEntity heizkoerperEntity)
        {
            HeizkoerperAnschlussArten = HeizkoerperAnschlussArten
                                        .Where(anschlussartItem => heizkoerperEntity
                                            .GetPossibleAnschlussArten()
                                            .Any(anschlussart => anschlussart == anschlussartItem.AnschlussArt))
                                        .ToList();

            HeizkoerperVentilPositionen = HeizkoerperVentilPositionen
                                        .Where(ventilPositionItem => heizkoerperEntity
                                            .GetPossibleVentilPositionen()
                                            .Any(ventilposition => ventilposition == ventilPositionItem.Position))
                                        .ToList();

            // An empty list hides its control instead of offering no choice.
            IsAnschlussartVisible = HeizkoerperAnschlussArten.Any();
            IsVentilPositionVisible = HeizkoerperVentilPositionen.Any();

            // The check runs against the radiator's permitted values. When nothing is permitted,
            // FirstOrDefault leaves the selection null.
            if (SelectedHeizkoerperAnschlussArtItem == null
                || heizkoerperEntity.GetPossibleAnschlussArten().All(anschlussart => anschlussart != SelectedHeizkoerperAnschlussArtItem.AnschlussArt))
            {
                SelectedHeizkoerperAnschlussArtItem = HeizkoerperAnschlussArten.FirstOrDefault();
            }
            
            if (SelectedHeizkoerperVentilPositionItem == null
                || heizkoerperEntity.GetPossibleVentilPositionen().All(ventilposition => ventilposition != SelectedHeizkoerperVentilPositionItem.Position))
            {
                SelectedHeizkoerperVentilPositionItem = HeizkoerperVentilPositionen.FirstOrDefault();
            }
        }

        public List<VentilPositionItem> HeizkoerperVentilPositionen
        {
            get { return _heizkoerperVentilPositionen; }
            set
            {
                // Compares by reference, and each ToList result is a new list, so narrowing always
                // notifies, even when no item was dropped.
                if (value != _heizkoerperVentilPositionen)
                {
                    _heizkoerperVentilPositionen = value;
                    OnPropertyChanged("HeizkoerperVentilPositionen");
                }
            }
        }

        public List<AnschlussArtItem> HeizkoerperAnschlussArten
        {
            get { return _heizkoerperAnschlussArten; }
            set
            {
                if (value != _heizkoerperAnschlussArten)
                {
                    _heizkoerperAnschlussArten = value;
                    OnPropertyChanged("HeizkoerperAnschlussArten");
                }
            }
        }

        public AnschlussArtItem SelectedHeizkoerperAnschlussArtItem
        {
            // Selections are read from and written to the model directly, so the model always
            // holds the current choice.
            get { return Model.SelectedHeizkoerperAnschlussArtItem; }
            set
            {
                if (value != Model.SelectedHeizkoerperAnschlussArtItem)
                {
                    Model.SelectedHeizkoerperAnschlussArtItem = value;
                    OnPropertyChanged("SelectedHeizkoerperAnschlussArtItem");
                }
            }
        }

        public VentilPositionItem SelectedHeizkoerperVentilPositionItem
        {
            get { return Model.SelectedHeizkoerperVentilPositionItem; }
            set
            {
                if (value != Model.SelectedHeizkoerperVentilPositionItem)
                {
                    Model.SelectedHeizkoerperVentilPositionItem = value;
                    OnPropertyChanged("SelectedHeizkoerperVentilPositionItem");
                }
            }
        }

        public double AbstandWandCm
        {
            get { return Model.AbstandWandCm; }
            set
            {
                // This is an exact floating-point comparison, so any different value notifies,
                // however small the difference.
                if (value != Model.AbstandWandCm)
                {
                    Model.AbstandWandCm = value;
                    OnPropertyChanged("AbstandWandCm");
                }
            }
        }

        public bool IsAnschlussartVisible
        {
            get { return _isAnschlussartVisible; }
            set
            {
                if (value != _isAnschlussartVisible)
                {
                    _isAnschlussartVisible = value;
                    OnPropertyChanged("IsAnschlussartVisible");
                }
            }
        }

        public bool IsVentilPositionVisible
        {
            get { return _isVentilPositionVisible; }
            set
            {
                if (value != _isVentilPositionVisible)
                {
                    _isVentilPositionVisible = value;
                    OnPropertyChanged("IsVentilPositionVisible");
                }
            }
        }

        /// <summary>
        /// Starts as true, and only its own setter changes it; nothing in this class hides the wall
        /// distance.
        /// </summary>
        public bool IsAbstandWandVisible
        {
            get { return _isAbstandWandVisible; }
            set
            {
                if (value != _isAbstandWandVisible)
                {
                    _isAbstandWandVisible = value;
                    OnPropertyChanged("IsAbstandWandVisible");
                }
            }
        }
    }
}
