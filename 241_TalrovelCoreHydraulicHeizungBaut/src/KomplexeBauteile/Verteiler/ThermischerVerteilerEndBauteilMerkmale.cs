/*
 * Holds the data that lets a distributor end piece act as a thermal consumer: the heating
 * circuits' pressure loss, output and volume, fixed flow and return temperatures, and flags
 * marking values as external. Every setter returns early when the value is unchanged, so
 * PropertyChanged is raised only on a real change, under the property's own name. Leistung and
 * FestgelegterInhalt are aliases for LeistungHeizKreise and InhaltHeizKreise, so writing through
 * them raises the notification under the underlying name.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler
{
	[Serializable]
	public class ThermischerVerteilerEndBauteilMerkmale : ThermischerVerteilerMerkmale, IThermischerVerbraucherMerkmale
	{
		private DruckVerlust? _druckVerlustHeizKreise;
		private Leistung? _leistungHeizKreise;
		private Volumen? _inhaltHeizKreise;
		private Temperatur? _festgelegteVorlaufTemperatur;
		private Temperatur? _festgelegteRücklaufTemperatur;
		/// <summary>
		/// The four IstExternerWert flags are only stored and notified here; nothing in this class
		/// reads them to change the values they mark.
		/// </summary>
		private Boolean _rücklaufTemperaturIstExternerWert;
		private Boolean _vorlaufTemperaturIstExternerWert;
		private Boolean _inhaltIstExternerWert;
		private Boolean _leistungIstExternerWert;

		#region Properties
		public Boolean LeistungIstExternerWert
		{
			get { return this._leistungIstExternerWert; }
			set
			{
				if ( value == this._leistungIstExternerWert ) return;
				this._leistungIstExternerWert = value;
				OnPropertyChanged( "LeistungIstExternerWert" );
			}
		}

		public Boolean InhaltIstExternerWert
		{
			get { return this._inhaltIstExternerWert; }
			set
			{
				if ( value == this._inhaltIstExternerWert ) return;
				this._inhaltIstExternerWert = value;
				OnPropertyChanged( "InhaltIstExternerWert" );
			}
		}

		public Leistung? LeistungHeizKreise
		{
			get
			{
				return this._leistungHeizKreise;
			}
			set
			{
				// Comparison of nullable values is lifted, so two nulls count as equal and
				// clearing an already empty value raises no event.
				if( this._leistungHeizKreise == value ) return;
				this._leistungHeizKreise = value;
				OnPropertyChanged( "LeistungHeizKreise" );
			}
		}
		public DruckVerlust? DruckVerlustHeizKreise
		{
			get { return this._druckVerlustHeizKreise; }
			set
			{
				if (this._druckVerlustHeizKreise == value ) return;
				this._druckVerlustHeizKreise = value;
				OnPropertyChanged( "DruckVerlustHeizKreise" );
			}
		}
		public Volumen? InhaltHeizKreise
		{
			get { return this._inhaltHeizKreise; }
			set
			{
				if ( value != this._inhaltHeizKreise )
				{
					this._inhaltHeizKreise = value;
					OnPropertyChanged( "InhaltHeizKreise" );
				}
			}
		}
		/// <summary>
		/// Temperatures stay null until fixed, and this class applies no range check to them.
		/// </summary>
		public Temperatur? FestgelegteVorlaufTemperatur
		{
			get
			{
				return this._festgelegteVorlaufTemperatur;
			}
			set
			{
				if ( value != this._festgelegteVorlaufTemperatur )
				{
					this._festgelegteVorlaufTemperatur = value;
					OnPropertyChanged( "FestgelegteVorlaufTemperatur" );
				}
			}
		}
		public Temperatur? FestgelegteRücklaufTemperatur
		{
			get { return this._festgelegteRücklaufTemperatur; }
			set
			{
				if ( value != this._festgelegteRücklaufTemperatur )
				{
					this._festgelegteRücklaufTemperatur = value;
					OnPropertyChanged( "FestgelegteRücklaufTemperatur" );
				}
			}
		}

		#endregion

		#region Implementation of IThermischerVerbraucherMerkmale

		/// <summary>
		/// Setting Leistung to 5 kW raises PropertyChanged for "LeistungHeizKreise", not for
		/// "Leistung".
		/// </summary>
		public Leistung? Leistung
		{
			get { return LeistungHeizKreise; }
			set { LeistungHeizKreise = value; }
		}
		#endregion

		public bool RücklaufTemperaturIstExternerWert
		{
			set
			{
				if ( value == this._rücklaufTemperaturIstExternerWert ) return;
				this._rücklaufTemperaturIstExternerWert = value;
				OnPropertyChanged( "RücklaufTemperaturIstExternerWert" );
			}
			get { return this._rücklaufTemperaturIstExternerWert; }
		}

		public bool VorlaufTemperaturIstExternerWert
		{
			set
			{
				if ( value == this._vorlaufTemperaturIstExternerWert ) return;
				this._vorlaufTemperaturIstExternerWert = value;
				OnPropertyChanged( "VorlaufTemperaturIstExternerWert" );
			}
			get { return this._vorlaufTemperaturIstExternerWert; }
		}

		#region Implementation of IThermischerVerbraucherMerkmale

		/// <summary>
		/// FestgelegterInhalt shares storage with InhaltHeizKreise, which
		/// FußbodenHeizungsVerteilerEndBauteil.BauteilInhalt reads, so a fixed volume set here
		/// feeds directly into the component's total volume.
		/// </summary>
		public Volumen? FestgelegterInhalt
		{
			get { return InhaltHeizKreise; }
			set { InhaltHeizKreise = value; }
		}


		#endregion
	}
}
