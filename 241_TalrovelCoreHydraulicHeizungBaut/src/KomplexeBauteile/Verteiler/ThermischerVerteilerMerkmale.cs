/*
 * Base characteristics of every thermal distributor: an optional Kv value and a flag for
 * assignment to heating surfaces, both raising PropertyChanged only when the value changes.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler
{
	[System.Serializable]
	public class ThermischerVerteilerMerkmale : BauteilMerkmale
	{
		private bool _hatHeizflaechenzuordnung;

		#region Properties

		private KvWert? _kvWert = null;
		public KvWert? KvWert
		{
			get { return this._kvWert; }
			set
			{
				if ( this._kvWert != value )
				{
					this._kvWert = value;
					OnPropertyChanged( "KvWert" );
				}
			}
		}

		#endregion

		#region Methods
		/// <summary>
		/// Copies the base entries into a list and appends the flag as Boolean.ToString text,
		/// "True" or "False", under the key HatHeizflaechenzuordnung.
		/// </summary>
		public override IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
		{
			var result = base.GetDynamicProperties().ToList();
			result.Add( new KeyValuePair<string, string>( "HatHeizflaechenzuordnung", this.HatHeizflaechenzuordnung.ToString() ) );
			return result;
		}
		#endregion

		/// <summary>
		/// ThermischerVerteiler reads this flag to exclude the component from the material list.
		/// </summary>
		public bool HatHeizflaechenzuordnung
		{
			set
			{
				if ( _hatHeizflaechenzuordnung != value )
				{
					this._hatHeizflaechenzuordnung = value;
					OnPropertyChanged( "HatHeizflaechenzuordnung" );
				}
			}
			get
			{
				return this._hatHeizflaechenzuordnung;
			}
		}
	}
}
