/*
 * Abstract base for thermal distributors, giving them typed ThermischerVerteilerMerkmale, a typed
 * IVerteiler product and segments named after their parent plus a postfix. Subclasses must
 * implement Init to build their connections and segments. The Kv value comes from the Merkmale
 * when set and otherwise from the product. The distributor is left out of the material list once
 * it is assigned to heating surfaces.
 */
using System;
using System.Diagnostics;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Marker;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Verteiler;
using DebuggerDisplayAttribute=System.Diagnostics.DebuggerDisplayAttribute;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler
{
	[Serializable]
	public abstract class ThermischerVerteiler : KomplexesBauteil, IBauteilMitInitMethode, IstEingeschränktesMaterialListenBauteil, IBauteilMitVerteilerProdukt
	{
		// IBeschriftbar: the label type is the component type; the layer is assigned by the drawing.
		public string GetBeschriftungsTyp() => GetType().Name;
		public string BeschriftetesObjektId => ObjectId;
		public string BeschriftungsLayer { get; set; }
		/// <summary>
		/// Reads and writes the same AusgelegterArtikel value, so both names always agree.
		/// </summary>
		public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }
		#region Methods

		public new ThermischerVerteilerMerkmale Merkmale
		{
			get { return ( ThermischerVerteilerMerkmale )base.Merkmale; }
			set { base.Merkmale = value; }
		}

		protected ThermischerVerteiler()
		{
			this.Merkmale = new ThermischerVerteilerMerkmale();
		}

		public abstract void Init( Int32 anzahlZuErzeugendeExterneAnschlüsse );

		[Serializable]
		[DebuggerDisplay( "Segment: {ToString()}" )]
		public class ThermischerVerteilerSegment : VerteilerOderWeichenSegment, IIstBauteilMitAuslegungsAbhängigerBeschreibung
		{
			private readonly String _namensPostfix;

			public ThermischerVerteilerSegment( ThermischerVerteiler parent,
												AnschlussCollection anschlüsse, String namensPostfix )
				: base( parent, anschlüsse )
			{
				this._namensPostfix = namensPostfix;
			}

			/// <summary>
			/// Ignores the flow direction and returns the same text as ToString; a DisplayName of
			/// "V1" with postfix "VL3" gives "V1 (VL3)".
			/// </summary>
			public string GetBeschreibung( Fließrichtung teilstreckenFließrichtung )
			{
				return ToString();
			}

			public override String ToString()
			{
				return this.HauptBauteil.DisplayName + " (" + this._namensPostfix + ")";
			}
		}
		#endregion

		public override String[] TypNamen
		{
			get { return new[] { Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties.Resources.BauteilTyp_Heizungsverteiler }; }
		}

		/// <summary>
		/// The cast throws if a product other than an IVerteiler is assigned; a null product stays
		/// null.
		/// </summary>
		public IVerteiler Produkt
		{
			get { return ( IVerteiler )base.Produkt; }
		}

		public KvWert? KvWert
		{
			get
			{
				// A Kv value in the Merkmale takes precedence. Only when it is null is the
				// product's value used, and with no product the result is null.
				var kvWert = Merkmale.KvWert;
				return ( kvWert.HasValue ) ? kvWert : Produkt?.KvWert;
			}
		}

		public bool IstImMaterialAuszugHinzuZufügen
		{
			get { return !Merkmale.HatHeizflaechenzuordnung; }
		}
	}
}
