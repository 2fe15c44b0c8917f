/*
 * Holds component defaults, namely the fixture pattern, the pre-wall system and whether material
 * extracts use oversized lengths. Setters raise PropertyChanged only when the value differs. Both
 * ids start as "Neutral". The extract flag is nullable so that a file lacking it can be told apart
 * and set to true in OnDeserialize.
 */
namespace Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model
{
	#region using

	using System.Runtime.CompilerServices;

	#endregion

	[System.Serializable]
	public class AbwasserBauteilEigenschaftenOptionen
	{
		#region fields

		private AusstattungsMusterId _ausstattungsMusterId;

		private string _vorwandSystemId;
		private bool? _materialauszugMitÜbermessenenLängen;

		#endregion

		#region constructors

		public AbwasserBauteilEigenschaftenOptionen()
		{
			_vorwandSystemId = "Neutral";
			_ausstattungsMusterId = new AusstattungsMusterId( "Neutral" );
			_materialauszugMitÜbermessenenLängen = true;
		}

		#endregion

		#region events

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		#endregion

		protected virtual void OnPropertyChanged( [CallerMemberName] string propertyName = null )
		{
			this.PropertyChanged?.Invoke( this, new System.ComponentModel.PropertyChangedEventArgs( propertyName ) );
		}

		#region public properties

		public AusstattungsMusterId AusstattungsMusterId
		{
			get => _ausstattungsMusterId;
			set
			{
				// Compares by reference, so assigning a new instance with the same Value still
				// counts as a change and raises PropertyChanged.
				if( ReferenceEquals( _ausstattungsMusterId, value ) )
				{
					return;
				}
				_ausstattungsMusterId = value;
				this.OnPropertyChanged();
			}
		}

		public string VorwandSystemId
		{
			get => _vorwandSystemId;
			set
			{
				if( _vorwandSystemId == value )
				{
					return;
				}
				_vorwandSystemId = value;
				this.OnPropertyChanged();
			}
		}

		public bool MaterialauszugMitÜbermessenenLängen
		{
			// Reads false while the field is null; OnDeserialize replaces null with true, so the
			// value after loading differs from the value read before that call.
			get => _materialauszugMitÜbermessenenLängen ?? false;
			set
			{
				if( _materialauszugMitÜbermessenenLängen == value )
				{
					return;
				}
				_materialauszugMitÜbermessenenLängen = value;
				this.OnPropertyChanged();
			}
		}
		#endregion

		public void OnSettingManufacturerOptions( object oldOptions ) { }

		/// <summary>
		/// Fills a flag missing from the file with true, the same value the constructor sets.
		/// </summary>
		public void OnDeserialize()
		{
			if( !_materialauszugMitÜbermessenenLängen.HasValue)
			{
				_materialauszugMitÜbermessenenLängen = true;
			}
		}
	}
}
