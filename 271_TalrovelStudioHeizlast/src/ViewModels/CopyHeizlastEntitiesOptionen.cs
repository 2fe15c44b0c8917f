/*
 * Holds options for copying heating-load entities: a room-number increment and the selected
 * building unit, floor U-value and ceiling U-value, each picked from its own list view. FillLists
 * wraps three string lists in ListCollectionView instances and subscribes to their CurrentChanged
 * events. Those events re-raise change notices for all three selection properties. Each selection
 * getter falls back to the first item of its view while nothing is stored. The backing fields are
 * serialized, but the views are not.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Windows.Data;
using Talrovel.Studio.Engine.ViewModels;

namespace Talrovel.Studio.Heizlast.ViewModels
{
	[DataContract]
	public class CopyHeizlastEntitiesOptionen : ViewModelBase
	{
		#region members
		[DataMember]
		private double? _erhoeheRaumNummer;
		/// <summary>
		/// The three selection fields are serialized. Once a field is restored non-null, its getter
		/// returns it instead of taking the first list item.
		/// </summary>
		[DataMember]
		private string _currentGebaeudeEinheit,
					   _currentUValueBoden,
					   _currentUValueDecke;

		#endregion

		#region ctors

		public CopyHeizlastEntitiesOptionen()
		{
		}

		#endregion

		#region props

		public string CurrentGebaeudeEinheit
		{
			get
			{
				// The fallback runs only while the field is null and the view has a non-null first
				// item. It writes that item's text into the field, so the default stays even if
				// the list changes later.
				if (_currentGebaeudeEinheit == null && GebaeudeEinheiten != null && GebaeudeEinheiten.Count > 0 && GebaeudeEinheiten.GetItemAt(0) != null)
					_currentGebaeudeEinheit = GebaeudeEinheiten.GetItemAt(0).ToString();

				return _currentGebaeudeEinheit;
			}
			set
			{
				// Assigning an equal value raises no notification.
				if (_currentGebaeudeEinheit != value)
				{
					_currentGebaeudeEinheit = value;
					ViewModelHasChanged("CurrentGebaeudeEinheit");
				}
			}
		}

		/// <summary>
		/// There is no setter. Apart from deserialization, this field is filled only by the
		/// first-item fallback below.
		/// </summary>
		public string CurrentUValueBoden
		{
			get
			{
				if (_currentUValueBoden == null && UValuesBoeden != null && UValuesBoeden.Count > 0 && UValuesBoeden.GetItemAt(0) != null)
					_currentUValueBoden = UValuesBoeden.GetItemAt(0).ToString();

				return _currentUValueBoden;
			}
		}

		public string CurrentUValueDecke
		{
			get
			{
				if (_currentUValueDecke == null && UValuesDecken != null && UValuesDecken.Count > 0 && UValuesDecken.GetItemAt(0) != null)
					_currentUValueDecke = UValuesDecken.GetItemAt(0).ToString();

				return _currentUValueDecke;
			}
		}

		#region ErhoeheRaumNummer

		
		/// <summary>
		/// The room-number increment is nullable, so "no increment" is distinct from 0; assigning
		/// an equal value raises no notification.
		/// </summary>
		public double? ErhoeheRaumNummer
		{
			get { return _erhoeheRaumNummer; }
			set 
			{
				if (_erhoeheRaumNummer != value)
				{
					_erhoeheRaumNummer = value; 
					ViewModelHasChanged("ErhoeheRaumNummer");
				}
			}
		}

		#endregion

		#region GebaeudeEinheiten

		private CollectionView _gebaeudeEinheiten;
		

		public CollectionView GebaeudeEinheiten
		{
			get
			{
				return _gebaeudeEinheiten;
			}
			set
			{
				if (_gebaeudeEinheiten != value)
				{
					_gebaeudeEinheiten = value;
					ViewModelHasChanged("GebaeudeEinheiten");
				}
			}
		}

		#endregion

		#region UValuesBoeden

		private CollectionView _uValuesBoeden;
		

		public CollectionView UValuesBoeden
		{
			get
			{
				return _uValuesBoeden;
			}
			set
			{
				if (_uValuesBoeden != value)
				{
					_uValuesBoeden = value;
					ViewModelHasChanged("UValuesBoeden");
				}
			}
		}

		#endregion

		#region UValuesDecken

		private CollectionView _uValuesDecken;


		public CollectionView UValuesDecken
		{
			get
			{
				return _uValuesDecken;
			}
			set
			{
				if (_uValuesDecken != value)
				{
					_uValuesDecken = value;
					ViewModelHasChanged("UValuesDecken");
				}
			}
		}

		#endregion

		#endregion

		#region methods

		/// <summary>
		/// notifies if the currentitem has been changed.
		/// </summary>
		private void CurrentChanged(object sender, EventArgs e)
		{
			// One handler serves all three views, so a change of the current item in any view
			// notifies all three selection properties.
			ViewModelHasChanged("CurrentGebaeudeEinheit");
			ViewModelHasChanged("CurrentUValueBoden");
			ViewModelHasChanged("CurrentUValueDecke");
		}

		/// <summary>
		/// Each call replaces all three views, but the stored selections are not reset. A value
		/// chosen or defaulted earlier stays, even if the new lists do not contain it.
		/// </summary>
		internal void FillLists(List<string> uValuesDecke, List<string> uValuesBoden, List<string> gebaeudeeinheiten)
		{
			var decken = new ListCollectionView(uValuesDecke);
			decken.CurrentChanged += CurrentChanged;
			UValuesDecken = decken;
			var boeden = new ListCollectionView(uValuesBoden);
			boeden.CurrentChanged += CurrentChanged;
			UValuesBoeden = boeden;
			var einheiten = new ListCollectionView(gebaeudeeinheiten);
			einheiten.CurrentChanged += CurrentChanged;
			GebaeudeEinheiten = einheiten;
		}

		private void Init()
		{
		}

		/// <summary>
		/// Data-contract deserialization skips constructors, so setup has to hook in here, before
		/// the members are filled. Init has an empty body.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			Init();
		}
		#endregion
	}
}
