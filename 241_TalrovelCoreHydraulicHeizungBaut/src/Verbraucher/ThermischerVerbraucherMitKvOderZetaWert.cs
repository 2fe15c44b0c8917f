/*
 * Base for thermal consumers whose pressure loss is given by a Kv or Zeta value: the constructor
 * supplies Kv/Zeta-aware Merkmale, and Init builds a default supply segment that takes its Kv/Zeta
 * from this consumer before handing on to the base Init.
 */
using System;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
	[Serializable]
	public abstract class ThermischerVerbraucherMitKvOderZetaWert : ThermischerVerbraucher, IDruckverlustDurchKvOderZetaWert
	{
		public new ThermischerVerbraucherMitKvOderZetaWertMerkmale Merkmale
		{
			// The cast requires base.Merkmale to stay a
			// ThermischerVerbraucherMitKvOderZetaWertMerkmale.
			get { return (ThermischerVerbraucherMitKvOderZetaWertMerkmale)base.Merkmale; }
			set { base.Merkmale = value; }
		}

		protected ThermischerVerbraucherMitKvOderZetaWert()
			: base(new ThermischerVerbraucherMitKvOderZetaWertMerkmale(), string.Empty)
		{
			Init(null, null, "");
		}

		protected override void Init(BauteilMitZweiAnschlüssen vorlauf = null, BauteilMitZweiAnschlüssen rücklauf = null, string anschlussNamenPrefix = "")
		{
			if (vorlauf == null)
			{
				// VorlaufMedium is read here, from the constructor, so derived overrides must
				// return a value without relying on their own constructor state.
				vorlauf = new ThermischerVerbraucherSegmentMitKvOderZetaWert(
					this, new AnschlussCollection(new Anschluss[]
                    {
                        ThermischerAnschluss.CreateAnschluss(VorlaufMedium, Anschlusstyp.Zufluss, "Vorlauf"),
                        ThermischerAnschluss.CreateAnschluss(VorlaufMedium, Anschlusstyp.Abfluss, "WvVorlaufInt")
                    }));
			}
			base.Init(vorlauf, rücklauf, anschlussNamenPrefix);
		}

		public virtual KvWert? KvWert
		{
			get { return Merkmale.KvWert; }
		}

		public virtual ZetaWert? ZetaWert
		{
			get { return Merkmale.ZetaWert; }
		}
	}
}
