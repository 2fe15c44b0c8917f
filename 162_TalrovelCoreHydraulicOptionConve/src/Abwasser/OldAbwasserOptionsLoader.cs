/*
 * Reads an old-format waste water options file and returns immutable options. A serializer map is
 * built for the listed model types, migrations are loaded from the Persistence folder beside this
 * assembly, and the file is deserialized into the model. The model is then converted and passed
 * through the correction service.
 */
namespace Talrovel.Core.Hydraulic.OptionConverter.Abwasser
{
	#region using

	using System;
	using System.IO;

	using Talrovel.Core.Hydraulic.Abwasser.Optionen;
	using Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model;
	using Talrovel.Core.Hydraulic.OptionConverter.Shared;
	using Talrovel.Core.PinkPersistence;
	using Talrovel.Core.PinkPersistence.Schema;

	using AbwasserBauteilEigenschaftenOptionen = Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.AbwasserBauteilEigenschaftenOptionen;
	using AbwasserOptionen = Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.AbwasserOptionen;
	using AbwasserTeilstreckenOptionen = Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.AbwasserTeilstreckenOptionen;
	using AbwasserTeilstreckeOptionen = Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.AbwasserTeilstreckeOptionen;
	using Abflussbeiwert = Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.Abflussbeiwert;
	using Gleichzeitigkeit = Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.Gleichzeitigkeit;

	#endregion

	public static class OldAbwasserOptionsLoader
	{
		/// <summary>
		/// The serializer map is built from exactly these types, so every model type that the file
		/// contains belongs in this list.
		/// </summary>
		private static readonly Type[] OptionTypes =
		{
			typeof( AbwasserBauteilEigenschaftenOptionen ),
			typeof( AbwasserOptionen ),
			typeof( AbwasserTeilstreckenOptionen ),
			typeof( AbwasserTeilstreckeOptionen ),
			typeof( GleichzeitigkeitsOptionen ),
			typeof( GleichzeitigkeitViewModel ),
			typeof( MaterialOptionen ),
			typeof( RegenwasserOptionen ),
			typeof( ServiceRuleOptions ),
			typeof( TeilstreckenTypSpezifischeOptionen ),
			typeof( TeilstreckenTypSpezifischeOption ),
			typeof( Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.Abflussbeiwert ),
			typeof( Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model.Gleichzeitigkeit )
		};

		#region Public & Private Methods

		public static Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserOptionen LoadOldOptions( string optionsFileName )
		{
			// The version given here is the schema version that the map is built for.
			var pinkSerializer = new PinkSerializer( PinkMapBuilder.CreateMapForTypes( OptionTypes, new SemanticVersion( 0, 0, 3600 ) ) );

			// The migration folder is found relative to the location of this assembly on disk, not
			// relative to the options file.
			var directoryName = Path.GetDirectoryName( typeof( OldAbwasserOptionsLoader ).Assembly.Location );
			var fileName = Path.Combine( directoryName, "Persistence" );

			// Migrations are selected from that folder under the key "AbwasserOptions" and
			// attached before deserializing, so that they apply to the file being read.
			pinkSerializer.Migrations = PinkPersistenceTools.GetMigrations( fileName, "AbwasserOptions" );

			var options = pinkSerializer.Deserialize<AbwasserOptionen>( optionsFileName );

			// The correction service receives the already converted immutable options, so
			// conversion must come first.
			return AbwasserOptionenKorrekturService.Execute( AbwasserOptionenToImmutableOptionenConverter.Convert( options ) );
		}

		#endregion

	}
}
