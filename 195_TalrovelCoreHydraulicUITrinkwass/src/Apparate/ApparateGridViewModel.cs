/*
 * Keeps the grid's rows and its selected row in step with the component selection elsewhere.
 * UpdateSelectedFließweg rebuilds all rows from the flow path's device-to-loss pairs. Setting
 * SelectedZeile from the grid reports the row's main component outward through the callback.
 * UpdateSelectedBauteile takes an outside selection in by writing the backing field, so nothing is
 * reported back out and the two sides do not echo each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Core.Hydraulic.UI.Common.Extensions;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Extensions;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Apparate
{
    /// <summary>
    /// The devices of the selected draw-off flow path with their pressure loss, one row each (house
    /// connection meters and lines left out, as in the flow path's device sum). A row chosen in the grid
    /// selects its component; a component selected elsewhere chooses its row.
    /// </summary>
    public class ApparateGridViewModel : INotifyPropertyChanged
    {
        private readonly IMaterialRepository _materialRepository;
        /// <summary>
        /// Receives either one main component or an empty sequence, never the row itself.
        /// </summary>
        private readonly Action<IEnumerable<IRohrnetzBauteil>> _setSelectedBauteile;
        /// <summary>
        /// Starts as an empty array, so a binding sees no rows rather than null before the first
        /// flow path arrives.
        /// </summary>
        private ApparatErgebnisGridZeile[] _zeilen = Array.Empty<ApparatErgebnisGridZeile>();
        private ApparatErgebnisGridZeile _selectedZeile;

        public ApparateGridViewModel(IMaterialRepository materialRepository, Action<IEnumerable<IRohrnetzBauteil>> setSelectedBauteile)
        {
            _materialRepository = materialRepository;
            _setSelectedBauteile = setSelectedBauteile;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsLoaded { get; set; }

        public EntnahmeFließwegErgebnisViewModel FließwegErgebnisViewModel { get; set; }

        public ApparatErgebnisGridZeile[] Zeilen
        {
            get => _zeilen;
            private set
            {
                _zeilen = value;
                OnPropertyChanged();
            }
        }

        public ApparatErgebnisGridZeile SelectedZeile
        {
            get => _selectedZeile;
            set
            {
                // Leaves an unchanged selection alone, so choosing the same row again fires
                // neither the change event nor the callback.
                if (value == _selectedZeile)
                {
                    return;
                }

                _selectedZeile = value;
                OnPropertyChanged();
                // Clearing the grid selection clears the outside selection with an empty sequence.
                _setSelectedBauteile(value == null ? Enumerable.Empty<IRohrnetzBauteil>() : new[] { value.HauptBauteil });
            }
        }

        public void UpdateSelectedFließweg(EntnahmeFließwegErgebnisViewModel fließwegErgebnisViewModel)
        {
            // Replaces the whole row array at once; each pair's key gives the row's component and
            // its value gives the pressure loss.
            Zeilen = fließwegErgebnisViewModel.GetApparateUndDruckverlustOhneHausanschlussZählerOderLeitung()
                                              .Select(a => new ApparatErgebnisGridZeile
                                              {
                                                  Druckverlust = a.Value,
                                                  Artikelbezeichnung = a.Key.HauptBauteil.GetBauteilBeschreibung(_materialRepository),
                                                  BauteilTyp = a.Key.HauptBauteil.BauteilKürzel,
                                                  ObjectId = a.Key.HauptBauteil.ObjectId,
                                                  HauptBauteil = a.Key.HauptBauteil
                                              })
                                              .ToArray();
        }

        /// <summary>
        /// Chooses the first row of the selected components without selecting them again.
        /// </summary>
        public void UpdateSelectedBauteile(IEnumerable<IRohrnetzBauteil> bauteile)
        {
            // Compares by HauptBauteil on both sides, so any component whose HauptBauteil is a
            // row's component chooses that row; empty input leaves no row chosen.
            var hauptBauteile = new HashSet<IRohrnetzBauteil>(bauteile.Select(b => b.HauptBauteil));
            // When several rows match, the first in Zeilen order wins.
            _selectedZeile = Zeilen.FirstOrDefault(z => hauptBauteile.Contains(z.HauptBauteil));
            // Raised by hand because writing the field skips the setter's notification.
            OnPropertyChanged(nameof(SelectedZeile));
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
