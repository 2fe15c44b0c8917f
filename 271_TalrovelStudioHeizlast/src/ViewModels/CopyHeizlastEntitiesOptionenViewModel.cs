/*
 * Keeps a copy-options model in step with three WPF selection lists (building unit, floor U-value
 * and ceiling U-value) plus a room-number increment. FillLists must run before the list properties
 * are used. It wraps the given string lists in collection views, fills any empty model selection
 * with the first entry and positions each view on the model's value. Only then does it subscribe
 * CurrentChanged, which writes each later list selection back into the model.
 */
using Talrovel.Studio.Heizlast.Optionen;
using Talrovel.Ui.Wpf.ViewModels;
using System.Collections.Generic;
using System;
using System.Windows.Data;

namespace Talrovel.Studio.Heizlast.ViewModels
{
    public class CopyHeizlastEntitiesOptionenViewModel : ViewModelBase
    {
        public CopyHeizlastEntitiesOptionenViewModel(CopyHeizlastEntitiesOptionen model)
        {
            Model = model;
        }

        public CopyHeizlastEntitiesOptionen Model { get; set; }

        public string CurrentGebaeudeEinheit
        {
            get { return Model.CurrentGebaeudeEinheit; }
            set
            {
                // Notifies only when the unit really differs, so assigning the same string again
                // raises no change event.
                if (value != Model.CurrentGebaeudeEinheit)
                {
                    Model.CurrentGebaeudeEinheit = value;
                    OnPropertyChanged("CurrentGebaeudeEinheit");
                }
            }
        }

        public string CurrentUValueBoden
        {
            get { return Model.CurrentUValueBoden; }
        }

        public string CurrentUValueDecke
        {
            get { return Model.CurrentUValueDecke; }
        }

        public double? ErhoeheRaumNummer
        {
            get
            {
                return Model.ErhoeheRaumNummer;
            }
            set
            {
                // Compares the whole-number conversions, not the raw values: null counts as 0 and
                // halves round to even, so setting 2.5 while the model holds 2.0 (both give 2), or
                // null while it holds 0, leaves the model unchanged.
                if (Convert.ToInt32(value) != Convert.ToInt32(Model.ErhoeheRaumNummer))
                {
                    Model.ErhoeheRaumNummer = value;
                    OnPropertyChanged("ErhoeheRaumNummer");
                }
            }
        }

        public CollectionView GebaeudeEinheiten { get; set; }

        public CollectionView UValuesBoeden { get; set; }

        public CollectionView UValuesDecken { get; set; }

        /// <summary>
        /// Shared by all three views, so whichever list moved, all three model selections are read
        /// again. A missing unit keeps the previous model value, but a missing U-value sets the
        /// model to null.
        /// </summary>
        private void CurrentChanged(object sender, EventArgs e)
        {
            Model.CurrentGebaeudeEinheit = ((GebaeudeEinheiten.CurrentItem as string) ?? Model.CurrentGebaeudeEinheit);
            Model.CurrentUValueDecke = UValuesDecken.CurrentItem as string;
            Model.CurrentUValueBoden = UValuesBoeden.CurrentItem as string;
        }

        internal void FillLists(List<string> uValuesDecke, List<string> uValuesBoden, List<string> gebaeudeeinheiten)
        {
            UValuesBoeden = new CollectionView(uValuesBoden);
            UValuesDecken = new CollectionView(uValuesDecke);
            GebaeudeEinheiten = new CollectionView(gebaeudeeinheiten);

            // If the model has no value yet, an empty list throws here.
            Model.CurrentUValueBoden = Model.CurrentUValueBoden ?? uValuesBoden[0];
            Model.CurrentUValueDecke = Model.CurrentUValueDecke ?? uValuesDecke[0];
            Model.CurrentGebaeudeEinheit = Model.CurrentGebaeudeEinheit ?? gebaeudeeinheiten[0];

            UValuesDecken.MoveCurrentTo(Model.CurrentUValueDecke);
            UValuesBoeden.MoveCurrentTo(Model.CurrentUValueBoden);
            GebaeudeEinheiten.MoveCurrentTo(Model.CurrentGebaeudeEinheit);

            // Subscribing after the MoveCurrentTo calls keeps the initial positioning from running
            // CurrentChanged.
            UValuesBoeden.CurrentChanged += CurrentChanged;
            UValuesDecken.CurrentChanged += CurrentChanged;
            GebaeudeEinheiten.CurrentChanged += CurrentChanged;
        }
    }
}
