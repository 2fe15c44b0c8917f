/*
 * Edits the identifier and discharge coefficient of a simultaneity entry in a dialog. It validates
 * the coefficient to a range of 0.1 to 1.2 and keeps a fixed copy of the entries that already
 * exist.
 */
using Talrovel.Ui.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor
{
	
    public class GleichzeitigkeitsEditorViewModel : TalrovelDialogViewModel
    {
        private string _abflusskennzahlId;
        private double _abflusskennzahl;
        public ICollection<GleichzeitigkeitViewModel> GleichzeitigkeitenCollection { get; }

        public override string this[string columnName]
        {
            get
            {
                if (columnName == "Abflusskennzahl")
                {
                    // The range is inclusive; for example, 1.25 or 0.05 returns the message, and
                    // 1.2 passes to the base validation.
                    if (Abflusskennzahl < 0.1 || Abflusskennzahl > 1.2)
                    {
                        return "Bitte geben Sie einen Wert zwischen 0,1 und 1,2 ein.";
                    }
                }
                return base[columnName];
            }
        }

        [Required(ErrorMessage = "Der Name der GleichzeitigkeitOptionen wird benötigt.")]
        public string AbflusskennzahlId
        {
            get => _abflusskennzahlId;
            set
            {
                // Assigning the current value again raises no notification.
                if (_abflusskennzahlId != value)
                {
                    _abflusskennzahlId = value;
                    OnPropertyChanged(nameof(AbflusskennzahlId));
                }
            }
        }

        [Required(ErrorMessage = "Der K-Wert der GleichzeitigkeitOptionen wird benötigt.")]
        public double Abflusskennzahl
        {
            get => _abflusskennzahl;
            set
            {
                // Any difference larger than double.Epsilon counts as a change; assigning the same
                // value raises no notification.
                if (Math.Abs(_abflusskennzahl - value) > double.Epsilon)
                {
                    _abflusskennzahl = value;
                    OnPropertyChanged(nameof(Abflusskennzahl));
                }
            }
        }

        public bool IsDisplayNameReadOnly { get; set; }

        public GleichzeitigkeitsEditorViewModel(IEnumerable<GleichzeitigkeitViewModel> gleichzeitigkeitenCollection,
            GleichzeitigkeitViewModel zuEditierendeGleichzeitigkeit)
        {
            // ToArray takes a snapshot, so later changes to the passed sequence are not seen here.
            GleichzeitigkeitenCollection = gleichzeitigkeitenCollection.ToArray();
            // With null, the identifier stays null and the coefficient stays 0, which fails the
            // 0.1 lower bound until the user enters a value.
            if (zuEditierendeGleichzeitigkeit != null)
            {
                AbflusskennzahlId = zuEditierendeGleichzeitigkeit.AbflusskennzahlId;
                Abflusskennzahl = zuEditierendeGleichzeitigkeit.Abflusskennzahl;
            }
        }
    }
}
