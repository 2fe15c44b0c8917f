/*
 * Models the end piece of a floor-heating distributor that also acts as a thermal consumer, with
 * its heat output, fill volume and the lumped pressure loss of its heating circuits kept in
 * ThermischerVerteilerEndBauteilMerkmale. Init always builds the component with two connections,
 * and segments are created as VerteilerUndFbhSegment. Each segment's pressure loss is the
 * distributor's own loss plus an equal share of the heating circuits' loss. Its volume is an equal
 * share of BauteilInhalt. Both shares are split by the number of Unterbauteile.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage( "Maintainabilty", "CS2300:Default constructor missing", Justification = "Einteilung erfolgt in entsprechendem Projekt. " )]
	[BauteilRegistration]
	[ComponentKind( componentTrade.Heizung, componentKind.Heizungsverteiler )]
	[Serializable]
	public class FußbodenHeizungsVerteilerEndBauteil : FußbodenHeizungsVerteiler, Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.IThermischerVerbraucher
	{
		#region Properties

		/// <summary>
		/// Returns Anschluss1 of RücklaufAusgang when it is external, otherwise Anschluss2 without
		/// checking it; VorlaufAnschluss applies the same rule to VorlaufEingang.
		/// </summary>
		public Anschluss RücklaufAnschluss
		{
			get { return ( RücklaufAusgang.Anschluss1.IstExternerAnschluss ) ? RücklaufAusgang.Anschluss1 : RücklaufAusgang.Anschluss2; }
		}
		public Anschluss VorlaufAnschluss
		{
			get { return ( VorlaufEingang.Anschluss1.IstExternerAnschluss ) ? VorlaufEingang.Anschluss1 : VorlaufEingang.Anschluss2; }
		}

		public Leistung? Leistung
		{
			get { return Merkmale.Leistung; }
		}

		IThermischerVerbraucherMerkmale IThermischerVerbraucher.Merkmale
		{
			get { return this.Merkmale; }
		}

		/// <summary>
		/// Sum of the heating circuits' volume and the product's own volume. Each is taken as zero
		/// when absent, and the product's share is also zero when the product does not implement
		/// IProduktMitInhalt. For example, 3 l of circuits and a 1.5 l product give 4.5 l.
		/// </summary>
		public Volumen BauteilInhalt
		{
			get
			{
				Volumen? bauteilInhalt = this.Merkmale.InhaltHeizKreise;
				Volumen produktInhalt = ( ( this.Produkt as Talrovel.Material.TechnicalData.IProduktMitInhalt )?.GetInhalt() ) ?? Volumen.Zero;
				return ( bauteilInhalt.HasValue ? bauteilInhalt.Value : Volumen.Zero ) + produktInhalt;
			}
		}

		#endregion

		public override string[] TypNamen
		{
			get { return new[] { Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties.Resources.BauteilTyp_Heizungsverteiler_Endbauteil }; }
		}

		/// <summary>
		/// The constructor replaces the base Merkmale with this subtype; the getter's cast throws
		/// if a different Merkmale type is later assigned through the base property.
		/// </summary>
		public new ThermischerVerteilerEndBauteilMerkmale Merkmale
		{
			get { return ( ThermischerVerteilerEndBauteilMerkmale )base.Merkmale; }
			set { base.Merkmale = value; }
		}

		public FußbodenHeizungsVerteilerEndBauteil()
		{
			this.Merkmale = new ThermischerVerteilerEndBauteilMerkmale();
		}

		public override void Init( Int32 anschlussAnzahl )
		{
			// einmal grundmethode aufrufen, aber anschlussanzahl ist immer 2
			base.Init( 2 );
		}

		/// <summary>
		/// Makes every segment created through this factory carry the heating-circuit pressure loss
		/// and volume share.
		/// </summary>
		protected override ThermischerVerteiler.ThermischerVerteilerSegment CreateHeizungsVerteilerSegment( ThermischerVerteiler parent, AnschlussCollection anschlüsse, String namensPostfix )
		{
			return new VerteilerUndFbhSegment( parent, anschlüsse, namensPostfix );
		}

		[Serializable]
		public class VerteilerUndFbhSegment : ThermischerVerteiler.ThermischerVerteilerSegment
		{
			private FußbodenHeizungsVerteilerEndBauteil Parent
			{
				get { return (FußbodenHeizungsVerteilerEndBauteil)this.HauptBauteil; }
			}

			public VerteilerUndFbhSegment( ThermischerVerteiler parent, AnschlussCollection anschlüsse, String namensPostfix )
				: base( parent, anschlüsse, namensPostfix )
			{
			}

			public override DruckVerlust BerechneDruckverlust( Common.Physics.Fluids.IFluid fluid, Volumenstrom auslegungsVolumenstrom,
												 Temperatur temperatur, Durchmesser innenDurchMesser,
												 Fließrichtung teilstreckenFließrichtung )
			{
				return this.BerechneDruckverlustVerteilerBauteil( fluid, auslegungsVolumenstrom, temperatur, innenDurchMesser, teilstreckenFließrichtung ) + this.BerechneDruckverlustHeizKreise();
			}

			public DruckVerlust BerechneDruckverlustVerteilerBauteil( Common.Physics.Fluids.IFluid fluid, Volumenstrom auslegungsVolumenstrom, Temperatur temperatur,
					Durchmesser innenDurchMesser,
					Fließrichtung teilstreckenFließrichtung )
			{
				return base.BerechneDruckverlust( fluid, auslegungsVolumenstrom, temperatur, innenDurchMesser, teilstreckenFließrichtung );
			}

			/// <summary>
			/// Splits the stored heating-circuit loss evenly and treats a missing value as zero;
			/// 200 Pa over two Unterbauteile adds 100 Pa to each segment.
			/// </summary>
			public DruckVerlust BerechneDruckverlustHeizKreise()
			{
				DruckVerlust? druckverlustHz = Parent.Merkmale.DruckVerlustHeizKreise;
				return ( druckverlustHz.HasValue ? druckverlustHz.Value : DruckVerlust.Zero ) / this.Parent.Unterbauteile.Count();
			}

			public override Volumen Inhalt
			{
				get
				{
					return Parent.BauteilInhalt / this.Parent.Unterbauteile.Count();
				}
			}
		}
	}
}
