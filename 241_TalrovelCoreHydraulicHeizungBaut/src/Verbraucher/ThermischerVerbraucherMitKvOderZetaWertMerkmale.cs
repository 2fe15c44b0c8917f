/*
 * Stores the Kv and Zeta values so that at most one is non-null: Zeta starts at ZetaWert.Zero and
 * Kv at null.
 */
using System;

using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
	[Serializable]
	public class ThermischerVerbraucherMitKvOderZetaWertMerkmale : ThermischerVerbraucherMerkmale
	{
		private KvWert? _kvWert;
		private ZetaWert? _zetaWert = Talrovel.Common.Domaintypes.Hydraulik.ZetaWert.Zero;

		public ZetaWert? ZetaWert
		{
			get { return _zetaWert; }
			set
			{
				if (_zetaWert != value)
				{
					_zetaWert = value;
					if (_zetaWert != null)
						KvWert = null;
					OnPropertyChanged("ZetaWert");
				}
			}
		}

		public KvWert? KvWert
		{
			get { return _kvWert; }
			set
			{
				if (_kvWert != value)
				{
					_kvWert = value;
					// Clearing Zeta here raises its ZetaWert notification before this setter
					// raises KvWert.
					if (_kvWert != null)
						ZetaWert = null;
					OnPropertyChanged("KvWert");
				}
			}
		}
	}
}
