/*
 * Builds the human-readable reasons that go with pipe and component sizing decisions, grouped by
 * discipline into nested static classes for drainage, heating, general hydraulics and drinking
 * water. Every member gets its text from the Properties.Resources table. The Get methods fill a
 * resource template with strings the caller has already formatted, using string.Format, and the
 * readonly fields hold fixed texts. Many drainage and drinking-water members append a bracketed
 * standard reference after the resource text, so that suffix is outside the translation and reads
 * the same in every language. Nothing here changes after initialization, and no call order is
 * needed; each nested class fills its own fields once when it is first initialized.
 */
namespace Talrovel.Core.Hydraulic.Shared
{
	using Talrovel.Core.Hydraulic.Bauteile;

	/// <summary>
	/// Sammlung aller immer vorkommenden <see cref="Grund"/>.
	/// </summary>
	public static class DimensionierungsGrundlagen
	{
		/// <summary>
		/// Every parameter is a string, so units, rounding and decimal separators come from the
		/// caller before the call. Arguments go into the template's {0}, {1} placeholders in
		/// parameter order, and string.Format turns a null argument into empty text. A template
		/// that names more placeholders than the method passes throws FormatException only when
		/// that method is called. The fields are computed once, on the first initialization of this
		/// nested class and apart from the other nested classes, so their language is whatever the
		/// resource lookup gives at that moment. The methods read their resource property again on
		/// every call.
		/// </summary>
		public static class Abwasser
		{
			// 15.01.2024
			public static string GetGrundWennKeinRohrOk(string messageLevel, string hauptAnforderung) => string.Format(Properties.Resources.DG_AW_GetGrundWennKeinRohrOk, messageLevel, hauptAnforderung);

			// 15.01.2024
			public static string GetFallleitungRwMindestGröße(string mindestgröße) => string.Format(Properties.Resources.DG_AW_FallleitungRwMindestGröße, mindestgröße) + " [DIN EN 12056-3 | Tabelle 8]";

			// 22.07.2024
			public static string GetAnlaufBedingungDruckentwässerungMulti(string dnVon, string dnBis) => string.Format(Properties.Resources.DG_AW_GetAnlaufBedingungDruckentwässerungMulti, dnVon, dnBis) + " [DIN 1986-100 | Abs. 14.3.5]";

			// 22.07.2024
			public static string GetAnlaufBedingungDruckentwässerung1(string dnEinzel) => string.Format(Properties.Resources.DG_AW_GetAnlaufBedingungDruckentwässerung1, dnEinzel) + " [DIN 1986-100 | Abs. 14.3.5]";

			// 22.07.2024
			public static string GetGrundKeinRohrHältAnlaufBedingungEin(string rohrNennweite) => string.Format(Properties.Resources.DG_AW_GetGrundKeinRohrHältAnlaufBedingungEin, rohrNennweite) + " [DIN 1986-100 | Abs. 14.3.5]";

			// 22.07.2024
			public static string GetMindestNennweiteDruckentwässerung(string mindestNennweite) => string.Format(Properties.Resources.DG_AW_GetMindestNennweiteDruckentwässerung, mindestNennweite) + " [DIN 1986-100 | Abs. 14.3.2]";

			// 22.07.2024
			public static string GetKeinRohrMitMindestNennweite(string mindestNennweite, string rohrNennweite) => string.Format(Properties.Resources.DG_AW_GetKeinRohrMitMindestNennweite, mindestNennweite, rohrNennweite) + " [DIN 1986-100 | Abs. 14.3.2]";

			// 22.07.2024
			public static string GetMindestFließgDruckentwässerung(string größteGültigeNennweite, string mindestFließgeschw) => string.Format(Properties.Resources.DG_AW_GetMindestFließgDruckentwässerung, größteGültigeNennweite, mindestFließgeschw) + " [DIN 1986-100 | Abs. 14.3.2]";

			// 22.07.2024
			public static string GetKeinRohrMitMindestFließgGroßGenug(string mindestFließgeschw) => string.Format(Properties.Resources.DG_AW_GetKeinRohrMitMindestFließgGroßGenug, mindestFließgeschw) + " [DIN 1986-100 | Abs. 14.3.2]";

			/// <summary>
			/// This field and the two below carry no bracketed reference and are exactly the
			/// resource text, so their wording can be changed in the resource entry alone.
			/// </summary>
			public static readonly string NachNennweiteVonEingehenderTeilstrecke = Properties.Resources.DG_AW_NachNennweiteVonEingehenderTeilstrecke;    // 13.07.2024
			/// <summary>
			/// Read once when Abwasser is initialized and never reassigned, because the field is
			/// readonly. If the UI language changes later, this value keeps the text it first got,
			/// while the Get methods pick up a fresh lookup.
			/// </summary>
			public static readonly string NachKleinstemVerfügbarenRohr = Properties.Resources.DG_AW_NachKleinstemVerfügbarenRohr;  // 15.07.2024

			/// <summary>
			/// Plain resource text with no appended suffix, like the two fields just above.
			/// </summary>
			public static readonly string EinzigVerfügbaresRohr = Properties.Resources.DG_AW_EinzigVerfügbaresRohr;  // 15.07.2024

			// 15.01.2024
			public static readonly string DN50Sammelleitung = Properties.Resources.DG_AW_DN50Sammelleitung + " [DIN 1986-100 | Abs. 14.1.3.3]";

			// 15.01.2024
			public static readonly string KeineNennweitenÄnderungInFallleitungen = Properties.Resources.DG_AW_KeineNennweitenÄnderungInFallleitungen + " [DIN 1986-100 | Abs. 6.2.2.1]";

			// 15.01.2024
			public static readonly string DN70Fallleitung = Properties.Resources.DG_AW_DN70Fallleitung + " [DIN 1986-100 | Abs. 14.1.4]";

			// 15.01.2024
			public static readonly string FallleitungMehrAls4Küchenspülen = Properties.Resources.DG_AW_FallleitungMehrAls4Küchenspülen + " [DIN 1986-100 | Abs. 14.1.4]";

			// 15.01.2024
			public static readonly string QtotFallleitung = Properties.Resources.DG_AW_QtotFallleitung + " [DIN 1986-100 | Abs. 14.1.4]";

			// 15.01.2024
			public static readonly string QtotFallleitungRW = Properties.Resources.DG_AW_QtotFallleitungRW + " [DIN 1986-100 | Abs. 14.2.7.2]";

			// 15.01.2024
			public static readonly string MaximalfließgeschwindigkeitGrundKanalleitung = Properties.Resources.DG_AW_MaximalfließgeschwindigkeitGrundKanalleitung + " [DIN 1986-100 | Abs. 14.1.5.3]";

			// 15.01.2024
			public static readonly string DN80SchmutzwasserGrundKanalleitung = Properties.Resources.DG_AW_DN80SchmutzwasserGrundKanalleitung + " [DIN 1986-100 | Abs. 14.1.5.3]";

			// 15.01.2024
			public static readonly string DN100RegenwasserGrundKanalleitung = Properties.Resources.DG_AW_DN100RegenwasserGrundKanalleitung + " [DIN 1986-100 | Abs. 14.2.7.3]";

			// 15.01.2024
			public static readonly string DN100SammelanschlussMehrAls2WCs = Properties.Resources.DG_AW_DN100SammelanschlussMehrAls2WCs + " [DIN 1986-100 | Abs. 14.1.3.3]";

			// 15.01.2024
			public static readonly string SammelanschlussQtot = Properties.Resources.DG_AW_SammelanschlussQtot + " [DIN 1986-100 | Abs. 14.1.3.3]";

			// 15.01.2024
			public static readonly string SchmutzwasserabflussQtotNachPrandtlColebrookWeilBelüftet = Properties.Resources.DG_AW_SchmutzwasserabflussQtotNachPrandtlColebrookWeilBelüftet + " [DIN EN 12056-2 | Abs. 6.6.1]";

			// 15.01.2024
			public static readonly string SchmutzwasserabflussQtotNachPrandtlColebrookWeilTabelle7NichtAnwendbar = Properties.Resources.DG_AW_SchmutzwasserabflussQtotNachPrandtlColebrookWeilTabelle7NichtAnwendbar + " [DIN EN 12056-2 | Abs. 6.6.1]";

			// 15.01.2024
			public static readonly string SchmutzwasserabflussQtotNachPrandtlColebrookWegenDuAnpassung = Properties.Resources.DG_AW_SchmutzwasserabflussQtotNachPrandtlColebrookWegenDuAnpassung + " [DIN EN 12056-2 | Abs. 6.6.1]";

			// 15.01.2024
			public static readonly string SchmutzwasserabflussQtotNachPrandtlColebrook = Properties.Resources.DG_AW_SchmutzwasserabflussQtotNachPrandtlColebrook + " [DIN EN 12056-2 | Abs. 6.6.1]";

			// 15.01.2024
			public static readonly string RwAbflussQtotNachPrandtlColebrook = Properties.Resources.DG_AW_RwAbflussQtotNachPrandtlColebrook + " [DIN 1986-100 | Abs. 14.2.7.3]";

			/// <summary>
			/// Unlike the Anschluss fields right after it, which append a bracketed reference, this
			/// one holds the bare resource text.
			/// </summary>
			public static readonly string KeinRohrInFestgelegterAnschlussgrößeVerfügbar = Properties.Resources.DG_AW_KeinRohrInFestgelegterAnschlussgrößeVerfügbar;   // 14.01.2024

			// 15.01.2024
			public static readonly string AnschlussnennweiteEntwässerungsobjekt = Properties.Resources.DG_AW_AnschlussnennweiteEntwässerungsobjekt + " [DIN 1986-100 | Abs. 14.1.3.2]";

			// 15.01.2024
			public static readonly string FestgelegterAnschlussWertDU = Properties.Resources.DG_AW_FestgelegterAnschlussWertDU + " [DIN 1986-100 | Abs. 14.1.3.2]";

			// 15.01.2024
			public static readonly string RwAnschlussnennweite = Properties.Resources.DG_AW_RwAnschlussnennweite + " [DIN 1986-100 | Abs. 14.2.7.1]";

			// 15.01.2024
			public static readonly string AnschlussnennweiteAbwasserHebeAnlage = Properties.Resources.DG_AW_AnschlussnennweiteAbwasserHebeAnlage;

			/// <summary>
			/// Like the HebeAnlage connection text just above, this field has no appended
			/// reference. Both come from separate resource keys, so either can be reworded without
			/// touching the other.
			/// </summary>
			public static readonly string AufweitungNachHebeAnlage = Properties.Resources.DG_AW_AufweitungNachHebeAnlage;      // 15.01.2024

			// 15.01.2024
			public static readonly string BemessungUnbelüfteteSammelanschlussleitungen = Properties.Resources.DG_AW_BemessungUnbelüfteteSammelanschlussleitungen + " [DIN 1986-100 | Abs. 14.1.3.3]";

			/// <summary>
			/// The Qzul texts from here to QzulNachTabelle6 are plain resource strings with no
			/// standard suffix. A reference for them would have to live inside the resource wording
			/// itself.
			/// </summary>
			public static readonly string QzulNachPrandtlColebrook = Properties.Resources.DG_AW_QzulNachPrandtlColebrook;      // 15.01.2024
			/// <summary>
			/// Separate resource key from QzulNachPrandtlColebrook, so the rainwater wording is
			/// kept and translated on its own.
			/// </summary>
			public static readonly string RwQzulNachPrandtlColebrook = Properties.Resources.DG_AW_RwQzulNachPrandtlColebrook;    // 15.01.2024
			/// <summary>
			/// The table variants each have their own key, so the text for the table 7 case and the
			/// table 6 case below can differ per language.
			/// </summary>
			public static readonly string QzulNachTabelle7 = Properties.Resources.DG_AW_QzulNachTabelle7;             // 15.01.2024
			/// <summary>
			/// Plain text, read once at class initialization like the other fields.
			/// </summary>
			public static readonly string QzulNachTabelle6 = Properties.Resources.DG_AW_QzulNachTabelle6;             // 15.01.2024

			/// <summary>
			/// The four vented stack texts from here on are split by main or secondary venting and
			/// by the presence of an inner radius. Each combination is its own resource key, so the
			/// caller picks the field, and the choice is not a placeholder filled at runtime.
			/// </summary>
			public static readonly string HauptbelüfteteFallleitungMitInnenRadius = Properties.Resources.DG_AW_HauptbelüfteteFallleitungMitInnenRadius;    // 16.01.2024
			/// <summary>
			/// Counterpart of the field above for the case without an inner radius. Its wording is
			/// kept separately in the resources.
			/// </summary>
			public static readonly string HauptbelüfteteFallleitungOhneInnenRadius = Properties.Resources.DG_AW_HauptbelüfteteFallleitungOhneInnenRadius;   // 16.01.2024
			/// <summary>
			/// Secondary-vented variant with an inner radius. Like its siblings, it carries no
			/// bracketed reference.
			/// </summary>
			public static readonly string NebenbelüfteteFallleitungMitInnenRadius = Properties.Resources.DG_AW_NebenbelüfteteFallleitungMitInnenRadius;    // 16.01.2024
			/// <summary>
			/// Secondary-vented variant without an inner radius, the fourth of the four
			/// combinations.
			/// </summary>
			public static readonly string NebenbelüfteteFallleitungOhneInnenRadius = Properties.Resources.DG_AW_NebenbelüfteteFallleitungOhneInnenRadius;   // 16.01.2024
			/// <summary>
			/// Rainwater stack text. It is separate from the four vented variants above and also
			/// has no suffix.
			/// </summary>
			public static readonly string RegenwasserFallleitung = Properties.Resources.DG_AW_RegenwasserFallleitung;          // 16.01.2024

			// 16.01.2024, 22.07.2024
			public static readonly string RegelwerkGeberit = Properties.Resources.DG_AW_RegelwerkGeberit;

			// 16.01.2024
			public static readonly string HauptNennweiteNachfolgendeFallleitung = Properties.Resources.DG_AW_HauptNennweiteNachfolgendeFallleitung + " [DIN 1986-100 | Abs. 14.1.6.1]";

			// 16.01.2024
			public static readonly string HauptNachfolgendeSammelleitung = Properties.Resources.DG_AW_HauptNachfolgendeSammelleitung + " [DIN EN 12056-2 | Abs. 6.5.1]";

			/// <summary>
			/// Plain resource text with no reference. It has no placeholders to fill, unlike the
			/// Hydraulic.GetGrundNennweiteNachfolgendeTeilstrecke method, which takes a nominal
			/// size and a medium.
			/// </summary>
			public static readonly string NennweiteNachfolgendeTeilstrecke = Properties.Resources.DG_AW_NennweiteNachfolgendeTeilstrecke;      // 16.01.2024
			/// <summary>
			/// Fixed text, stored exactly as the resource gives it.
			/// </summary>
			public static readonly string GrößtesVerfügbaresRohr = Properties.Resources.DG_AW_GrößtesVerfügbaresRohr;           // 16.01.2024

			// 16.01.2024
			public static readonly string NachTabelleFürNebenlüftungen = Properties.Resources.DG_AW_NachTabelleFürNebenlüftungen + " [DIN EN 12056-2 | Tabelle 12]";

			// 16.01.2024
			public static readonly string UmlüftungLetzteSammelOderEinzelanschluss = Properties.Resources.DG_AW_UmlüftungLetzteSammelOderEinzelanschluss + " [DIN 1986-100 | Abs. 14.1.6.4]";

			// 16.01.2024
			public static readonly string UmlüftungMaxDn70 = Properties.Resources.DG_AW_UmlüftungMaxDn70 + " [DIN 1986-100 | Abs. 14.1.6.4]";

			// 16.01.2024
			public static readonly string UmgehungTabelle7 = Properties.Resources.DG_AW_UmgehungTabelle7 + " [DIN EN 12056-2 | Abs. 6.4.2]";

			// 16.01.2024
			public static readonly string UmgehungAbwasserAufweitung = Properties.Resources.DG_AW_UmgehungAbwasserAufweitung + " [DIN 1986-100 | Abs. 14.1.6.3]";

			// 16.01.2024
			public static readonly string SammelNachfolgendeHauptlüftungen = Properties.Resources.DG_AW_SammelNachfolgendeHauptlüftungen + " [DIN 1986-100 | Abs. 14.1.6.2]";

			// 16.01.2024 [DIN EN 12056-2 | Abs. 5.7]
			public static readonly string VentilQtotLetzteSammelOderEinzelanschluss = Properties.Resources.DG_AW_VentilQtotLetzteSammelOderEinzelanschluss + " [DIN EN 12056-2 | Abs. 5.7]";

			/// <summary>
			/// The suffix names a different clause from the two fields below, even though all three
			/// deal with pressure. Trinkwasser has a field with the same name but a different
			/// resource key and a different reference, so callers must qualify it as
			/// Abwasser.GrößteVerfügbareNennweiteWeilDruckNichtAusreicht to get this one.
			/// </summary>
			public static readonly string GrößteVerfügbareNennweiteWeilDruckNichtAusreicht = Properties.Resources.DG_AW_GrößteVerfügbareNennweiteWeilDruckNichtAusreicht + " [DIN 1986-100 | Abs. 14.3.3]";  // 17.01.2024
			/// <summary>
			/// The reference text is joined once during initialization and stored as one string, so
			/// every read returns the same combined value.
			/// </summary>
			public static readonly string VerfügbarerGeodDruck = Properties.Resources.DG_AW_VerfügbarerGeodDruck + " [DIN 1986-100 | Abs. 14.3.1]";          // 17.01.2024
			/// <summary>
			/// Shares its bracketed reference with the field above. Only the resource part differs
			/// between the two.
			/// </summary>
			public static readonly string VerfügbarerGeodDruckUndGrößteZulässigeNennweite = Properties.Resources.DG_AW_VerfügbarerGeodDruckUndGrößteZulässigeNennweite + " [DIN 1986-100 | Abs. 14.3.1]";    // 17.01.2024

			// 17.01.2024
			public static readonly string AwTendenziellKleiner = Properties.Resources.DG_AW_AwTendenziellKleiner + " [DIN 1986-100 | Abs. 14.3.2]";

			// 17.01.2024
			public static readonly string NennweitenBeiDrFallleitungen = Properties.Resources.DG_AW_NennweitenBeiDrFallleitungen + " [DIN 1986-100 | Abs. 14.3.2]";

			/// <summary>
			/// This field and the three after it end the drainage group and carry no appended
			/// references.
			/// </summary>
			public static readonly string AnschlussleitungGleichDachablauf = Properties.Resources.DG_AW_AnschlussleitungGleichDachablauf;        // 16.01.2024
			/// <summary>
			/// Separate key from AnschlussleitungGleichDachablauf, so the equal case and the
			/// less-or-equal case read differently.
			/// </summary>
			public static readonly string AnschlussleitungKleinerGleichDachablauf = Properties.Resources.DG_AW_AnschlussleitungKleinerGleichDachablauf;   // 16.01.2024
			/// <summary>
			/// Plain resource text, read once when the class is initialized.
			/// </summary>
			public static readonly string AnschlussnennweiteSammeltank = Properties.Resources.DG_AW_AnschlussnennweiteSammeltank;            // 16.01.2024
			/// <summary>
			/// Fixed text with no placeholder. Any concrete tank count has to be part of the
			/// resource wording or be added by the caller.
			/// </summary>
			public static readonly string MaxAnzahlSammeltanks = Properties.Resources.DG_AW_MaxAnzahlSammeltanks;                   // 16.01.2024
		}

		/// <summary>
		/// None of the heating members append a bracketed standard reference, so each result is
		/// exactly the formatted resource text. GetGrundMagAuswahl and
		/// GetGrundUnzureichendesMagProdukt take the same four values in the same order, so a
		/// caller can switch between the selection text and the insufficient-product text with the
		/// same arguments. GetGrundMaxFließg here takes two arguments, while the Trinkwasser method
		/// of the same name takes three, and the two use different resource keys.
		/// </summary>
		public static class Heizung
		{
			// 12.12.2023
			public static string GetGrundRWert(string rWert, string heizungsNetzAbschnitt) => string.Format(Properties.Resources.DG_HZ_GetGrundRWert, rWert, heizungsNetzAbschnitt);

			// 16.10.2023
			public static string GetGrundMaxFließgÜberschritten(string maxFließgeschwindigkeitGemäßRohrFilter) => string.Format(Properties.Resources.DG_HZ_GetGrundMaxFließgÜberschritten, maxFließgeschwindigkeitGemäßRohrFilter);

			// 16.10.2023
			public static string GetGrundMaxFließgExklusiv(string maxFließgeschwindigkeitGemäßRohrFilter) => string.Format(Properties.Resources.DG_HZ_GetGrundMaxFließgExklusiv, maxFließgeschwindigkeitGemäßRohrFilter);

			// 16.10.2023
			public static string GetGrundMaxFließg(string erstesRohrNennweite, string maxFließgeschwindigkeitGemäßRohrFilter) => string.Format(Properties.Resources.DG_HZ_GetGrundMaxFließg, erstesRohrNennweite, maxFließgeschwindigkeitGemäßRohrFilter);

			// 16.10.2023
			public static string GetGrundVerteilerNachFließg(string fließGeschwindigkeitProdukt, string maxVolumenstrom, string maxFließgeschwindigkeitImVerteiler) => string.Format(Properties.Resources.DG_HZ_GetGrundVerteilerNachFließg, fließGeschwindigkeitProdukt, maxVolumenstrom, maxFließgeschwindigkeitImVerteiler);

			// 16.10.2023
			public static string GetGrundVerteilerZuGroßeFließg(string fließGeschwindigkeitProdukt, string maxVolumenstrom, string maxFließgeschwindigkeitImVerteiler) => string.Format(Properties.Resources.DG_HZ_GetGrundVerteilerZuGroßeFließg, fließGeschwindigkeitProdukt, maxVolumenstrom, maxFließgeschwindigkeitImVerteiler);

			// 16.10.2023
			public static string GetGrundMagAuswahl(string produktNennvolumen, string mindestNennVolumen, string produktMaxDruck, string sicherheitsVentilMaxDruck) => string.Format(Properties.Resources.DG_HZ_GetGrundMagAuswahl, produktNennvolumen, mindestNennVolumen, produktMaxDruck, sicherheitsVentilMaxDruck);

			// 16.10.2023
			public static string GetGrundUnzureichendesMagProdukt(string produktNennvolumen, string mindestNennVolumen, string produktMaxDruck, string sicherheitsVentilMaxDruck) => string.Format(Properties.Resources.DG_HZ_GetGrundUnzureichendesMagProdukt, produktNennvolumen, mindestNennVolumen, produktMaxDruck, sicherheitsVentilMaxDruck);

			// 17.10.2023
			public static string GetGrundSicherheitsVentilAuswahl(string heizleistung, string ansprechdruck) => string.Format(Properties.Resources.DG_HZ_GetGrundSicherheitsVentilAuswahl, heizleistung, ansprechdruck);

			// 17.10.2023
			public static string GetGrundKeinPassendesSicherheitsVentil(string wärmeErzeugerBerechneteLeistung) => string.Format(Properties.Resources.DG_HZ_GetGrundKeinPassendesSicherheitsVentil, wärmeErzeugerBerechneteLeistung);

			/// <summary>
			/// Fixed heating texts, each computed once when Heizung is first initialized,
			/// independently of Abwasser and the other nested classes.
			/// </summary>
			public static readonly string NennweiteEndständigesBauteil = Properties.Resources.DG_HZ_NennweiteEndständigesBauteil;    // 18.10.2023
			/// <summary>
			/// Separate key from the two length-zero texts below it. The three length-zero cases
			/// each have their own resource entry.
			/// </summary>
			public static readonly string KleinstesRohrDaLänge0 = Properties.Resources.DG_HZ_KleinstesRohrDaLänge0;          // 18.10.2023
			/// <summary>
			/// Counterpart of NennweiteVorhergehendDaLänge0 for the downstream direction. Each
			/// direction is its own key.
			/// </summary>
			public static readonly string NennweiteNachfolgendDaLänge0 = Properties.Resources.DG_HZ_NennweiteNachfolgendDaLänge0;  // 18.10.2023
			/// <summary>
			/// Upstream length-zero text. It is plain resource text with no suffix, like the rest
			/// of this class.
			/// </summary>
			public static readonly string NennweiteVorhergehendDaLänge0 = Properties.Resources.DG_HZ_NennweiteVorhergehendDaLänge0; // 18.10.2023
		}

		/// <summary>
		/// General hydraulic texts, none with a standard suffix. The downstream, upstream and
		/// adjacent versions of the remove-too-large and remove-too-small reasons are six separate
		/// methods with separate keys, each taking one nominal size.
		/// GetGrundBauteilNichtDimensioniert takes a second reason string, so another text from
		/// here can be nested in it. For example, passing a display name and KeineRohreVerfügbar
		/// puts the name at {0} and that whole text at {1}, wherever the template places them.
		/// </summary>
		public static class Hydraulic
		{
			// 22.09.2023
			public static string GetGrundKeinRohrInFestgelegterNennweite(string festgelegteNennweite, string rohrNennweite) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundKeinRohrInFestgelegterNennweite, festgelegteNennweite, rohrNennweite);

			// 25.09.2023
			public static string GetGrundAnschlussNennweite(string anschlussNennweite) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundAnschlussNennweite, anschlussNennweite);

			// 25.09.2023
			public static string GetGrundKeinRohrInAnschlussNennweite(string anschlussNennweite, string rohrNennweite) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundKeinRohrInAnschlussNennweite, anschlussNennweite, rohrNennweite);

			// 25.09.2023
			public static string GetGrundNennweiteNachfolgendeTeilstrecke(string mindestRohrGrößeNennweite, string mediumVonAusgehenderTeilstrecke) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundNennweiteNachfolgendeTeilstrecke, mindestRohrGrößeNennweite, mediumVonAusgehenderTeilstrecke);

			// 26.09.2023
			public static string GetGrundNennweiteVorhergehendeTeilstrecke(string mindestRohrGrößeNennweite, string mediumVonAusgehenderTeilstrecke) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundNennweiteVorhergehendeTeilstrecke, mindestRohrGrößeNennweite, mediumVonAusgehenderTeilstrecke);

			// 27.09.2023
			public static string GetGrundEntferneZuGroßeRohreNachfolgendeTeilstrecke(string nennweiteVerfügbaresRohr) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundEntferneZuGroßeRohreNachfolgendeTeilstrecke, nennweiteVerfügbaresRohr);

			// 27.09.2023
			public static string GetGrundEntferneZuGroßeRohreVorhergehendeTeilstrecke(string nennweiteVerfügbaresRohr) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundEntferneZuGroßeRohreVorhergehendeTeilstrecke, nennweiteVerfügbaresRohr);

			// 27.09.2023
			public static string GetGrundEntferneZuGroßeRohreAngrenzendeTeilstrecke(string nennweiteVerfügbaresRohr) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundEntferneZuGroßeRohreAngrenzendeTeilstrecke, nennweiteVerfügbaresRohr);

			// 27.09.2023
			public static string GetGrundEntferneZuKleineRohreNachfolgendeTeilstrecke(string nennweiteVerfügbaresRohr) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundEntferneZuKleineRohreNachfolgendeTeilstrecke, nennweiteVerfügbaresRohr);

			// 27.09.2023
			public static string GetGrundEntferneZuKleineRohreVorhergehendeTeilstrecke(string nennweiteVerfügbaresRohr) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundEntferneZuKleineRohreVorhergehendeTeilstrecke, nennweiteVerfügbaresRohr);

			// 27.09.2023
			public static string GetGrundEntferneZuKleineRohreAngrenzendeTeilstrecke(string nennweiteVerfügbaresRohr) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundEntferneZuKleineRohreAngrenzendeTeilstrecke, nennweiteVerfügbaresRohr);

			// 28.09.2023
			public static string GetGrundBauteilInTeilstreckenNennweite(string displayName) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundBauteilInTeilstreckenNennweite, displayName);

			// 28.09.2023
			public static string GetGrundFestgelegtOderNur1BauteilVerfügbar(string displayName) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundFestgelegtOderNur1BauteilVerfügbar, displayName);

			// 28.09.2023
			public static string GetGrundBauteilMitFestgelegterNennweite(string displayName) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundBauteilMitFestgelegterNennweite, displayName);

			// 28.09.2023
			public static string GetGrundBauteilInNächstGrößererDimension(string displayName) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundBauteilInNächstGrößererDimension, displayName);

			// 28.09.2023
			public static string GetGrundBauteilInNächstKleinererDimension(string displayName) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundBauteilInNächstKleinererDimension, displayName);

			// 28.09.2023
			public static string GetGrundBauteilNichtDimensioniert(string displayName, string grund) => string.Format(Properties.Resources.DG_Hydraulic_GetGrundBauteilNichtDimensioniert, displayName, grund);

			/// <summary>
			/// Fixed text that can be passed as the grund argument of
			/// GetGrundBauteilNichtDimensioniert, because it is an ordinary string.
			/// </summary>
			public static readonly string KeineRohreVerfügbar = Properties.Resources.DG_Hydraulic_KeineRohreVerfügbar;         // 23.09.2023
			/// <summary>
			/// Plain text with no placeholder. GetGrundKeinRohrInFestgelegterNennweite is the
			/// variant that includes actual sizes.
			/// </summary>
			public static readonly string FestgelegteNennweite = Properties.Resources.DG_Hydraulic_FestgelegteNennweite;        // 25.09.2023
			/// <summary>
			/// Separate resource key from GleicheNennweiteWieAbgehend below, so the incoming and
			/// outgoing directions are worded on their own.
			/// </summary>
			public static readonly string GleicheNennweiteWieEingehend = Properties.Resources.DG_Hydraulic_GleicheNennweiteWieEingehend;  // 26.09.2023
			/// <summary>
			/// Outgoing counterpart of the field above, read once when Hydraulic is initialized.
			/// </summary>
			public static readonly string GleicheNennweiteWieAbgehend = Properties.Resources.DG_Hydraulic_GleicheNennweiteWieAbgehend;   // 26.09.2023
		}

		/// <summary>
		/// Most max-velocity methods here append one shared reference, but GetGrundMaxFließgLwü
		/// appends a different standard. GetGrundMaxFließgÜberschritten takes the selection suffix
		/// first and the maximum velocity second, while GetGrundMaxFließgReduzierungAuf1Rohr and
		/// GetGrundMaxFließgExklusiv take them the other way round. Mixing up the order silently
		/// puts each value in the other's placeholder and raises no error. The valve methods each
		/// take a single kv value.
		/// </summary>
		public static class Trinkwasser
		{
			// 07.12.2023
			public static string GetGrundZuKleineNennweiteVorDruckstufe(string gewünschteNennweite) => string.Format(Properties.Resources.DG_TW_GetGrundZuKleineNennweiteVorDruckstufe, gewünschteNennweite);

			// 07.12.2023
			public static string GetGrundZuKleineNennweiteVorHydrant(string gewünschteNennweite) => string.Format(Properties.Resources.DG_TW_GetGrundZuKleineNennweiteVorHydrant, gewünschteNennweite);

			// 07.12.2023
			public static string GetGrundNennweiteNachfolgenderDruckstufe(string gewünschteNennweite) => string.Format(Properties.Resources.DG_TW_GetGrundNennweiteNachfolgenderDruckstufe, gewünschteNennweite);

			// 07.12.2023
			public static string GetGrundMindestNennweiteHydrant(string gewünschteNennweite) => string.Format(Properties.Resources.DG_TW_GetGrundMindestNennweiteHydrant, gewünschteNennweite);

			// 08.12.2023
			public static string GetGrundMaxFließgGrößterEinzelWiderstand(string teilstreckenRohrNennweite, string maxFließgeschwindigkeitGemäßRohrFilter, string maxGeschwindigkeitBeiGroßemZetaWert, string maxZetaWertFürGroßeFließgeschwindigkeiten) => string.Format(Properties.Resources.DG_TW_GetGrundMaxFließgGrößterEinzelWiderstand, teilstreckenRohrNennweite, maxFließgeschwindigkeitGemäßRohrFilter, maxGeschwindigkeitBeiGroßemZetaWert, maxZetaWertFürGroßeFließgeschwindigkeiten) + " [DIN 1988-300 | Abs. 5.5]";

			// 16.10.2023
			public static string GetGrundMaxFließgÜberschritten(string fließgeschwindigkeitsAuswahlZusatz, string maxFließgeschwindigkeitGemäßRohrFilter) => string.Format(Properties.Resources.DG_TW_GetGrundMaxFließgÜberschritten, fließgeschwindigkeitsAuswahlZusatz, maxFließgeschwindigkeitGemäßRohrFilter) + " [DIN 1988-300 | Abs. 5.5]";

			// 16.10.2023
			public static string GetGrundMaxFließgReduzierungAuf1Rohr(string maxFließgeschwindigkeitGemäßRohrFilter, string fließgeschwindigkeitsAuswahlZusatz) => string.Format(Properties.Resources.DG_TW_GetGrundMaxFließgReduzierungAuf1Rohr, maxFließgeschwindigkeitGemäßRohrFilter, fließgeschwindigkeitsAuswahlZusatz) + " [DIN 1988-300 | Abs. 5.5]";

			// 16.10.2023
			public static string GetGrundMaxFließg(string erstesRohrNennweite, string maxFließgeschwindigkeitGemäßRohrFilter, string fließgeschwindigkeitsAuswahlZusatz) => string.Format(Properties.Resources.DG_TW_GetGrundMaxFließg, erstesRohrNennweite, maxFließgeschwindigkeitGemäßRohrFilter, fließgeschwindigkeitsAuswahlZusatz) + " [DIN 1988-300 | Abs. 5.5]";

			// 03.07.2024
			public static string GetGrundMaxFließgLwü(string erstesRohrNennweite, string maxFließgeschwindigkeitGemäßRohrFilter, string fließgeschwindigkeitsAuswahlZusatz) => string.Format(Properties.Resources.DG_TW_GetGrundMaxFließgLwü, erstesRohrNennweite, maxFließgeschwindigkeitGemäßRohrFilter, fließgeschwindigkeitsAuswahlZusatz) + " [DIN 1988-600 | Abs. 4.3.3]";

			// 16.10.2023
			public static string GetGrundMaxFließgExklusiv(string maxFließgeschwindigkeitGemäßRohrFilter, string fließgeschwindigkeitsAuswahlZusatz) => string.Format(Properties.Resources.DG_TW_GetGrundMaxFließgExklusiv, maxFließgeschwindigkeitGemäßRohrFilter, fließgeschwindigkeitsAuswahlZusatz) + " [DIN 1988-300 | Abs. 5.5]";

			// 16.10.2023
			public static string GetGrundAnschlussnennweiteEntnahmestelleReduzierungAuf1Rohr(string verbraucherNennweite) => string.Format(Properties.Resources.DG_TW_GetGrundAnschlussnennweiteEntnahmestelleReduzierungAuf1Rohr, verbraucherNennweite) + " [DIN 1988-300 | Abs. 5.2.1]";

			// 16.10.2023
			public static string GetGrundAnschlussnennweiteEntnahmestelle(string verbraucherNennweite, string maxTeilstreckenLänge) => string.Format(Properties.Resources.DG_TW_GetGrundAnschlussnennweiteEntnahmestelle, verbraucherNennweite, maxTeilstreckenLänge);

			// 16.10.2023
			public static string GetGrundApparat(string displayName, string maximaleStrömungsGeschwindigkeit, string maximalZulässigeDruckdifferenz, string auslegungsVolumenstrom) => string.Format(Properties.Resources.DG_TW_GetGrundApparat, displayName, maximaleStrömungsGeschwindigkeit, maximalZulässigeDruckdifferenz, auslegungsVolumenstrom) + " [DIN 1988-300 | Abs. 5.4.6.1]";

			// 16.10.2023
			public static string GetGrundApparatFestgelegt(string displayName) => string.Format(Properties.Resources.DG_TW_GetGrundApparatFestgelegt, displayName);

			// 19.10.2023
			public static string GetGrundThermostatischesVentilAußerhalbBereich(string displayName) => string.Format(Properties.Resources.DG_TW_GetGrundThermostatischesVentilAußerhalbBereich, displayName);

			// 19.10.2023
			public static string GetGrundVorgegebenesVentilAußerhalbBereich(string displayName) => string.Format(Properties.Resources.DG_TW_GetGrundVorgegebenesVentilAußerhalbBereich, displayName);

			// 19.10.2023
			public static string GetGrundAutomatischesVentilInTeilstreckenNennweiteDecktKvwertAb(string kvWert) => string.Format(Properties.Resources.DG_TW_GetGrundAutomatischesVentilInTeilstreckenNennweiteDecktKvwertAb, kvWert);

			// 19.10.2023
			public static string GetGrundAutomatischesVentilNaheTeilstreckenNennweiteDecktKvwertAb(string kvWert) => string.Format(Properties.Resources.DG_TW_GetGrundAutomatischesVentilNaheTeilstreckenNennweiteDecktKvwertAb, kvWert);

			// 19.10.2023
			public static string GetGrundAutomatischesVentilFestgelegt(string kvWert) => string.Format(Properties.Resources.DG_TW_GetGrundAutomatischesVentilFestgelegt, kvWert);

			// 20.10.2023
			public static string GetGrundStatischesVentilInTeilstreckenNennweiteDecktKvwertAb(string kvWert) => string.Format(Properties.Resources.DG_TW_GetGrundStatischesVentilInTeilstreckenNennweiteDecktKvwertAb, kvWert);

			// 20.10.2023
			public static string GetGrundStatischesVentilNaheTeilstreckenNennweiteDecktKvwertAb(string kvWert) => string.Format(Properties.Resources.DG_TW_GetGrundStatischesVentilNaheTeilstreckenNennweiteDecktKvwertAb, kvWert);

			// 20.10.2023
			public static string GetGrundStatischesVentilFestgelegt(string kvWert) => string.Format(Properties.Resources.DG_TW_GetGrundStatischesVentilFestgelegt, kvWert);

			public static readonly string VerfügbareDruckdifferenz = Properties.Resources.DG_TW_VerfügbareDruckdifferenz + " [DIN 1988-300 | Abs. 5.4.1]";                   // 08.12.2023
			/// <summary>
			/// Shares its suffix with the field above. Only the resource key differs.
			/// </summary>
			public static readonly string VerfügbareDruckdifferenzUndGrößteZulässigeNennweite = Properties.Resources.DG_TW_VerfügbareDruckdifferenzUndGrößteZulässigeNennweite + " [DIN 1988-300 | Abs. 5.4.1]";   // 08.12.2023
			/// <summary>
			/// Same name as the Abwasser field but a different resource key and reference, so an
			/// unqualified reference inside one class resolves to that class's own field.
			/// </summary>
			public static readonly string GrößteVerfügbareNennweiteWeilDruckNichtAusreicht = Properties.Resources.DG_TW_GrößteVerfügbareNennweiteWeilDruckNichtAusreicht + " [DIN 1988-300 | Abs. 5.4.1]";     // 08.12.2023

			// 25.03.2024
			public static readonly string TendenziellKleiner = Properties.Resources.DG_TW_TendenziellKleiner;

			/// <summary>
			/// The only drinking-water field with this clause's reference appended. It is read once
			/// when Trinkwasser is initialized.
			/// </summary>
			public static readonly string Ringleitungsberechnung = Properties.Resources.DG_TW_Ringleitungsberechnung + " [DIN 1988-300 | Abs. 5.7]";  // 21.10.2023

			// 13.06.2024
			public static readonly string DruckMinderer = Properties.Resources.DG_TW_DruckMinderer;
			/// <summary>
			/// Plain resource text, like DruckMinderer above it. It carries no reference suffix.
			/// </summary>
			public static readonly string Sicherheitstrennstation = Properties.Resources.DG_TW_Sicherheitstrennstation;
		}
	}
}
