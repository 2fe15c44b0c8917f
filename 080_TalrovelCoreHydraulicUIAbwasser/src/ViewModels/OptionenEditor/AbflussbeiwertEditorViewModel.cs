/*
 * Holds the name, peak coefficient Cs, mean coefficient Cm and main group that an editor dialog
 * shows for one runoff coefficient entry. The fields are prefilled from an existing entry when one
 * is passed to the constructor. The indexer adds a range check of 0.1 to 1 for Cs and Cm on top of
 * the base validation. The editor mode is fixed at construction and decides which inputs are
 * read-only: the name in Edit mode, and Cs, Cm and the group choice in Rename mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Ui.Wpf.Extensions;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor
{
	/// <summary>
	///     ViewModel für den Abwasserbeiwert-Editor
	/// </summary>
	public class AbflussbeiwertEditorViewModel : TalrovelDialogViewModel
	{
		/// <summary>
		/// Set once in the constructor; it only decides whether the main group selection is
		/// visible.
		/// </summary>
		private readonly bool _istFreiflächenAuswahl;
		/// <summary>
		/// Never changes after construction, so the three read-only and enabled flags below keep
		/// the same value for the dialog's lifetime.
		/// </summary>
		private readonly AbflussBeiwertEditorMode _abflussBeiwertEditorMode;

		private double _spitzenAbflussbeiwertCs;
		private double _mittlererAbflussbeiwertCm;
		private string _abflussbeiwertName;
		private AbflussbeiwertHauptGruppe _beiwertHauptGruppe;

		public AbflussbeiwertEditorViewModel(ICollection<AbflussbeiwertViewModel> abflussbeiwertCollection, 
			AbflussbeiwertViewModel zuEditierenderAbflussbeiwert, 
			bool istFreiflächenAuswahl,
			AbflussBeiwertEditorMode abflussBeiwertEditorMode)
		{
			_istFreiflächenAuswahl = istFreiflächenAuswahl;
			_abflussBeiwertEditorMode = abflussBeiwertEditorMode;

			AbwasserbeiwertCollection = abflussbeiwertCollection;

			// Falls ein ZuEditierenderAbflussbeiwert übergeben wird, sind die Felder der View vorausgefüllt.
            // Andernfall werden die Felder mit Standardwerten ausgefüllt.
            // AbflussbeiwertName wird dabei allerdings leer bleiben.
			if (zuEditierenderAbflussbeiwert != null)
			{
				AbflussbeiwertName = zuEditierenderAbflussbeiwert.AbflussbeiwertName;
				SpitzenAbflussbeiwertCs = zuEditierenderAbflussbeiwert.SpitzenAbflussbeiwertCs.Value;
				MittlererAbflussbeiwertCm = zuEditierenderAbflussbeiwert.MittlererAbflussbeiwertCm.Value;
				// The group is looked up from the source entry's group id rather than copied, so
				// it is one of the AbflussbeiwertUtils instances offered in
				// AvailableBeiwertHauptGruppen.
				BeiwertHauptGruppe = AbflussbeiwertUtils.GetAbflussbeiwertHauptGruppe(zuEditierenderAbflussbeiwert.HauptGruppenId);
			}
		}

		public ICollection<AbflussbeiwertViewModel> AbwasserbeiwertCollection { get; }

		[Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "AbflussbeiwertEditorVM_AbflussbeiwertName_Required")]
		public string AbflussbeiwertName
		{
			get
			{
				return _abflussbeiwertName;
			}
			set
			{
				_abflussbeiwertName = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Per-column validation: Cm and Cs must lie in the closed range 0.1 to 1. For example, Cm
		/// = 0.05 returns the validation message, while Cm = 1.0 passes because the bounds are
		/// inclusive. Any other column, and any in-range value, goes to the base indexer.
		/// </summary>
		public override string this[string columnName]
		{
			get
			{
				if (columnName == nameof(MittlererAbflussbeiwertCm)
					&& (MittlererAbflussbeiwertCm < 0.1 || MittlererAbflussbeiwertCm > 1))
				{
					return Resources.AbflussbeiwertEditorVM_Validate;
				}
				if (columnName == nameof(SpitzenAbflussbeiwertCs)
					&& (SpitzenAbflussbeiwertCs < 0.1 || SpitzenAbflussbeiwertCs > 1))
				{
					return Resources.AbflussbeiwertEditorVM_Validate;
				}

				return base[columnName];
			}
		}

		[Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "AbflussbeiwertEditorVM_Mittlerer_Abflussbeiwert_Required")]
		public double MittlererAbflussbeiwertCm
		{
			get
			{
				return _mittlererAbflussbeiwertCm;
			}
			set
			{
				_mittlererAbflussbeiwertCm = value;
				OnPropertyChanged();
			}
		}

		[Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "AbflussbeiwertEditorVM_Spitzenabflussbeiwer_Benötigt")]
		public double SpitzenAbflussbeiwertCs
		{
			get
			{
				return _spitzenAbflussbeiwertCs;
			}
			set
			{
				_spitzenAbflussbeiwertCs = value;
				OnPropertyChanged();
			}
		}

		public Visibility HauptGruppenAuswahlVisibility
		{
			get
			{
				return _istFreiflächenAuswahl ? Visibility.Visible : Visibility.Collapsed;
			}
		}

		public AbflussbeiwertHauptGruppe[] AvailableBeiwertHauptGruppen
		{
			get
			{
				return AbflussbeiwertUtils.AbflussbeiwertHauptGruppen;
			}
		}

		public AbflussbeiwertHauptGruppe BeiwertHauptGruppe
		{
			get
			{
				return _beiwertHauptGruppe;
			}
			set
			{
				// Returns early when the group is unchanged, so assigning the same group raises no
				// change notification.
				if (value == _beiwertHauptGruppe)
				{
					return;
				}

				_beiwertHauptGruppe = value;
				OnPropertyChanged();
			}
		}

		public Boolean IsDisplayNameReadOnly
		{
			   get
			{
				   // In Edit mode the name is locked and only the values can change.
				   return _abflussBeiwertEditorMode == AbflussBeiwertEditorMode.Edit;
			}
		}

		public Boolean SindCsCmWerteReadOnly
		{
			get 
			{
				return _abflussBeiwertEditorMode == AbflussBeiwertEditorMode.Rename;
			}
		}

		public Boolean IsHauptGruppenAuswahlEnabled
		{
			get
			{
				// The group choice is enabled exactly when Cs and Cm are editable, so it is
				// disabled only in Rename mode.
				return !SindCsCmWerteReadOnly;
			}
		}
	}
}
