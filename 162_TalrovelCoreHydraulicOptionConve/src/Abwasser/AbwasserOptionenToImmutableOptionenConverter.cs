/*
 * Turns the editable waste- and rainwater option models read from old files into the immutable
 * contract option objects used for pipe sizing. Most Convert overloads copy fields one to one into
 * a constructor. The Convert overload for AbwasserOptionen is the entry point; it calls
 * GetDimensioningOptions, which in turn calls GetRegenwasserOptions and
 * GetAbwasserTeilstreckenOptions. Several sub-options are not held as properties and are fetched
 * through the model's LoadObject instead. Where the model leaves a default id null, fixed fallback
 * texts are filled in.
 */
namespace Talrovel.Core.Hydraulic.OptionConverter.Abwasser
{
	#region using

	using System.Linq;

	using Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model;
	using Talrovel.Core.Hydraulic.OptionConverter.Shared;

	#endregion

	public static class AbwasserOptionenToImmutableOptionenConverter
	{
		#region public methods

		/// <summary>
		/// Copies the four fields of one simultaneity entry unchanged; no value is checked.
		/// </summary>
		public static Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.GleichzeitigkeitOptionen Convert( GleichzeitigkeitViewModel gleichzeitigkeit )
		{
			return new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.GleichzeitigkeitOptionen(
				gleichzeitigkeit.AbflusskennzahlId,
				gleichzeitigkeit.IstStandardGleichzeitigkeit,
				gleichzeitigkeit.Abflusskennzahl,
				gleichzeitigkeit.DescriptionDisplayText );
		}

		/// <summary>
		/// The arguments follow the immutable constructor's order of type, fill level, velocity and
		/// slope, which differs from the order in which the model declares these properties.
		/// </summary>
		public static Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserTeilstreckeOptionen Convert( Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.AbwasserTeilstreckeOptionen abwasserTeilstreckeOptionen )
		{
			return new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserTeilstreckeOptionen(
				abwasserTeilstreckeOptionen.TeilstreckenTyp,
				abwasserTeilstreckeOptionen.Füllungsgrad,
				abwasserTeilstreckeOptionen.Geschwindigkeit,
				abwasserTeilstreckeOptionen.Gefälle );
		}

		/// <summary>
		/// Takes and returns the same immutable type, building a new instance from all five values
		/// of the given one.
		/// </summary>
		public static Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbflussbeiwertOptionen Convert( Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbflussbeiwertOptionen abflussbeiwert )
		{
			return new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbflussbeiwertOptionen(
				abflussbeiwert.SpitzenabflussbeiwertId,
				abflussbeiwert.Spitzenabflussbeiwert,
				abflussbeiwert.IstStandardAbflussbeiwert,
				abflussbeiwert.IstFreiflächenAbflussbeiwert,
				abflussbeiwert.BeiwertHauptGruppe );
		}

		/// <summary>
		/// Each old Abflussbeiwert is converted through its own Convert method, and each of the
		/// three rain frequencies goes through ConvertDenRegen. The last argument is a fixed text
		/// that is passed for every input, whatever the model holds.
		/// </summary>
		public static Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.RegenwasserOptionen Convert( Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.RegenwasserOptionen regenwasserOptionen, Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.Abflussbeiwert[] abflussbeiwerte )
		{
			return new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.RegenwasserOptionen(
				regenwasserOptionen.RegenspendeGrundstück,
				regenwasserOptionen.Regenspende,
				regenwasserOptionen.RegenspendeNotentwässerung,
				regenwasserOptionen.DefaultAbflussbeiwertId,
				abflussbeiwerte.Select( w => w.Convert() ).ToArray(),
				regenwasserOptionen.IstNotentwässerungsSchutz,
				ConvertDenRegen( regenwasserOptionen.RegenhäufigkeitGrundstück ),
				ConvertDenRegen( regenwasserOptionen.Regenhäufigkeit ),
				ConvertDenRegen( regenwasserOptionen.RegenhäufigkeitNotentwässerung ),
				regenwasserOptionen.IstFestgelegteRegenspende,
				regenwasserOptionen.IstSicherheitsZuschlag,
				regenwasserOptionen.MaximalZulässigeStauhöhe,
				"Verkehrsfl.: Betonflächen" );
		}

		/// <summary>
		/// Only Regenhäufigkeit5Jahre maps to the 5-year value; every other value, including one
		/// without a named member, becomes the 100-year value.
		/// </summary>
		private static Talrovel.Core.Hydraulic.Abwasser.Contracts.Regenhäufigkeit ConvertDenRegen( Regenhäufigkeit r )
		{
			return r == Regenhäufigkeit.Regenhäufigkeit5Jahre
				? Talrovel.Core.Hydraulic.Abwasser.Contracts.Regenhäufigkeit.Regenhäufigkeit5Jahre
				: Talrovel.Core.Hydraulic.Abwasser.Contracts.Regenhäufigkeit.Regenhäufigkeit100Jahre;
		}

		/// <summary>
		/// The backflow level height comes from the section options, and the prefix mappings are
		/// built inline with the same field copy as the SymbolToPrefixMapping overload. Reading
		/// BauteilEigenschaftenOptionen and MaterialOptionen triggers their lazy load on the model.
		/// Product sequences, hidden pipes and laying types go through the shared converter.
		/// </summary>
		public static Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserOptionen Convert( Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.AbwasserOptionen abwasserOptionen )
		{
			return new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserOptionen(
				new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserErfassungsOptionen(
					abwasserOptionen.AbwasserTeilstreckenOptionen.DefaultRückstauEbenenHöhe,
					abwasserOptionen.PrefixMappings.Select( m => new Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.SymbolToPrefixMappingOptionen(
						m.SymbolId,
						m.Prefix ) ).ToArray() ),
				GetDimensioningOptions( abwasserOptionen ),
				Convert( abwasserOptionen.BauteilEigenschaftenOptionen ),
				Convert( abwasserOptionen.MaterialOptionen ),
				abwasserOptionen.HerstellerId,
				abwasserOptionen.OptionenSindKonfiguriert,
				abwasserOptionen.ExpertenOptionenAktiv,
				OptionenToImmutableOptionenConverter.Convert( abwasserOptionen.AktiveProduktFolgen ),
				OptionenToImmutableOptionenConverter.Convert( abwasserOptionen.AusgeblendeteRohre ),
				OptionenToImmutableOptionenConverter.Convert( abwasserOptionen.VerlegeArten ) );
		}


		public static Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.SymbolToPrefixMappingOptionen Convert( Talrovel.Core.Hydraulic.OptionConverter.Shared.SymbolToPrefixMapping symbolToPrefixMapping )
		{
			return new Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.SymbolToPrefixMappingOptionen( symbolToPrefixMapping.SymbolId,
				symbolToPrefixMapping.Prefix );
		}

		public static Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserBauteilEigenschaftenOptionen Convert( Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.AbwasserBauteilEigenschaftenOptionen abwasserBauteilEigenschaftenOptionen )
		{
			// AusstattungsMusterId is dereferenced, so it must not be null; the model's
			// constructor sets it to an instance holding "Neutral".
			return new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserBauteilEigenschaftenOptionen(
				abwasserBauteilEigenschaftenOptionen.AusstattungsMusterId.Value,
				abwasserBauteilEigenschaftenOptionen.VorwandSystemId,
				abwasserBauteilEigenschaftenOptionen.MaterialauszugMitÜbermessenenLängen );
		}

		public static Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserMaterialOptionen Convert( Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.MaterialOptionen materialOptionen )
		{
			return new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserMaterialOptionen(
				materialOptionen.MassenermittlungVorwandelementeUndArmaturen );
		}
		#endregion

		/// <summary>
		/// Section entries whose medium is marked true in MediumNachDinBerechnen are dropped. An
		/// entry is kept when its medium has no dictionary entry or is marked false. Example: with
		/// A=true and B=false and entries for A, B and C, only B and C are kept, while all
		/// dictionary entries are passed on separately as MediumNachDinOption values.
		/// </summary>
		public static Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserTeilstreckenOptionen GetAbwasserTeilstreckenOptions( Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.AbwasserOptionen optionen )
		{
			var berechnungNachDin = optionen.AbwasserTeilstreckenOptionen.MediumNachDinBerechnen;
			return new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserTeilstreckenOptionen(
				optionen.AbwasserTeilstreckenOptionen.OptionenCollection
				.Where( o => !berechnungNachDin.TryGetValue( o.TeilstreckenTyp.Medium, out var berechnung ) || !berechnung )
					.Select( t =>
								 new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserTeilstreckeOptionen( t.TeilstreckenTyp,
									 t.Füllungsgrad,
									 t.Geschwindigkeit,
									 t.Gefälle ) )
				.ToArray(),
				Convert( berechnungNachDin ),
				optionen.AbwasserTeilstreckenOptionen.MinimalerFüllungsgrad,
				optionen.AbwasserTeilstreckenOptionen.GefälleAusZeichnung,
				optionen.AbwasserTeilstreckenOptionen.FrostfreieTiefe );
		}

		/// <summary>
		/// Builds one option per dictionary key, in the dictionary's enumeration order; an empty
		/// dictionary gives an empty array.
		/// </summary>
		private static Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.MediumNachDinOption[] Convert( System.Collections.Generic.Dictionary<Talrovel.Common.Domaintypes.Hydraulik.Medium, bool> berechnungNachDin )
		{
			return berechnungNachDin.Keys.Select( medium => new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.MediumNachDinOption( medium,
				berechnungNachDin[medium] ) ).ToArray();
		}

		/// <summary>
		/// Loads the rain options object from the model and copies the current Abflussbeiwerte
		/// collection into an array before converting both.
		/// </summary>
		public static Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.RegenwasserOptionen GetRegenwasserOptions( Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.AbwasserOptionen optionen )
		{
			var regenwasserOptionen = optionen.LoadObject<Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.RegenwasserOptionen>();
			var abflussbeiwerte = optionen.Abflussbeiwerte.ToArray();
			return Convert( regenwasserOptionen, abflussbeiwerte );
		}

		/// <summary>
		/// Assembles the sizing options from several sources: the simultaneity options object, the
		/// converted rain and section options, and the raw section model for its pressure limits
		/// and calculation switches. If the default simultaneity id or the default runoff id is
		/// null, a fixed fallback text takes its place.
		/// </summary>
		private static Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserDimensioningOptions GetDimensioningOptions( Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.AbwasserOptionen abwasserOptionen )
		{
			var gleichzeitigkeiten = abwasserOptionen.LoadObject<Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.GleichzeitigkeitsOptionen>();
			var regenwasserOptionen = GetRegenwasserOptions( abwasserOptionen );
			// The raw rain options model is loaded here only to read its DefaultAbflussbeiwertId
			// for the fallback below.
			var dimensionierungsOptionen = abwasserOptionen.LoadObject<Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.RegenwasserOptionen>();
			var abwasserTeilstreckenOptionen = GetAbwasserTeilstreckenOptions( abwasserOptionen );
			return new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserDimensioningOptions(
				OptionenConverter.Convert( abwasserOptionen.LoadObject<TeilstreckenTypSpezifischeOptionen>() ),
				abwasserOptionen.Gleichzeitigkeiten.Select( g => g.Convert() ).ToArray(),
				gleichzeitigkeiten.DefaultGleichzeitigkeitsId ?? "Unregelmäßig",
				gleichzeitigkeiten.HebeanlagenNachNorm,
				dimensionierungsOptionen.DefaultAbflussbeiwertId ?? "Schrägdach: Metall, Glas, Schiefer, Faserzement",
				regenwasserOptionen,
				abwasserTeilstreckenOptionen,
				gleichzeitigkeiten.NutzungsArtenFaktor,
				abwasserTeilstreckenOptionen.MinimalerFüllungsgrad,
				abwasserOptionen.AbwasserTeilstreckenOptionen.MaxDruckUnterschreitung,
				abwasserOptionen.AbwasserTeilstreckenOptionen.MaxDruckÜberschreitung,
				abwasserOptionen.AbwasserTeilstreckenOptionen.PositiverRestdruckUngünstigstenFließweg,
				abwasserOptionen.AbwasserTeilstreckenOptionen.DimensionierungLoggen,
				abwasserOptionen.AbwasserTeilstreckenOptionen.AnlaufBedingungAlsRohrFilter,
				abwasserOptionen.AbwasserTeilstreckenOptionen.AnlaufBedingungDurchSimulation,
				abwasserOptionen.AbwasserTeilstreckenOptionen.RohrverjüngungInEinzelanschluss );
		}
	}
}
