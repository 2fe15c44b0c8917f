/*
 * Holds the per-section sizing settings: fill levels, slopes, frost depth, pressure limits and
 * calculation switches, plus the list of section entries and a per-medium flag for calculation per
 * DIN. The constructor sets defaults of 30 % minimum fill level, zero backflow height and 0.8 m
 * frost depth. The pressure limits and the residual pressure switch are kept in nullable fields,
 * so when they are unset the getters return 100 hPa and true.
 */
namespace Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model
{
	#region using

	using System.Collections.ObjectModel;

	using Talrovel.Common.Domaintypes;
	using Talrovel.Common.Domaintypes.Geometrie;
	using Talrovel.Common.Domaintypes.Hydraulik;
	using Talrovel.Common.Domaintypes.Thermodynamik;
	using Talrovel.Core.Hydraulic.OptionConverter.Shared;
	using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
	using System.Collections.Generic;
	using global::System.ComponentModel;
	using global::System.Linq;

	#endregion

	[System.Serializable]
	public class AbwasserTeilstreckenOptionen : ServiceRuleOptions
	{
		#region constructors

		public AbwasserTeilstreckenOptionen()
		{
			OptionenCollection = new ObservableCollection<AbwasserTeilstreckeOptionen>();
			MediumNachDinBerechnen = new Dictionary<Medium, bool>();
			MinimalerFüllungsgrad = Verhältnis.FromProzent( 30 );
			DefaultRückstauEbenenHöhe = Länge.Zero;
			GefälleAusZeichnung = false;
			FrostfreieTiefe = Länge.FromMeter( 0.8 );
		}

		#endregion

		#region Public Properties

		public Länge DefaultRückstauEbenenHöhe { get; set; }

		public Verhältnis MinimalerFüllungsgrad { get; set; }

		public bool GefälleAusZeichnung { get; set; }

		public Länge FrostfreieTiefe { get; set; }
		public DruckVerlust MaxDruckUnterschreitung
		{
			// Returns 100 hPa while the field is null, for example before any value has been set.
			get => _maxDruckUnterschreitung ?? DruckVerlust.FromHPa( 100 );
			set => _maxDruckUnterschreitung = value;
		}

		public DruckVerlust MaxDruckÜberschreitung
		{
			get => _maxDruckÜberschreitung ?? DruckVerlust.FromHPa( 100 );
			set => _maxDruckÜberschreitung = value;
		}

		public bool PositiverRestdruckUngünstigstenFließweg
		{
			// Returns true while the field is null.
			get => _positiverRestdruckUngünstigstenFließweg ?? true;
			set => _positiverRestdruckUngünstigstenFließweg = value;
		}

		public bool DimensionierungLoggen { get; set; }

		public bool AnlaufBedingungAlsRohrFilter { get; set; }

		public bool AnlaufBedingungDurchSimulation { get; set; }
		public bool RohrverjüngungInEinzelanschluss { get; set; }

		#endregion

		public ObservableCollection<AbwasserTeilstreckeOptionen> OptionenCollection { get; set; }

		/// <summary>
		/// The converter drops section entries whose medium maps to true here and passes the whole
		/// map on separately.
		/// </summary>
		public Dictionary<Medium, bool> MediumNachDinBerechnen { get; set; }

		#region private methods

		/// <summary>
		/// Adds or overwrites the flag for each given medium; a medium listed twice just rewrites
		/// the same entry, and an empty sequence changes nothing.
		/// </summary>
		private void SetMedienNachDin( IEnumerable<Medium> medien, bool nachDinBerechnen )
		{
			foreach( var m in medien )
			{
				this.MediumNachDinBerechnen[m] = nachDinBerechnen;
			}
		}
		#endregion

		#region fields

		private DruckVerlust? _maxDruckÜberschreitung;

		private DruckVerlust? _maxDruckUnterschreitung;
		private bool? _positiverRestdruckUngünstigstenFließweg;
		#endregion
	}
}
