/*
 * Reads heating options saved in the older PinkPersistence format and returns them as corrected
 * immutable options. LoadOldOptions builds a serializer map from the OptionTypes list, attaches
 * migrations found beside the assembly, and deserializes Model.HeizungsOptionen from the file. It
 * then converts the result with HeizungsOptionenToImmutableOptionenConverter and passes it through
 * HeizungsOptionenKorrekturService.
 */
using System;
using System.IO;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Heizungsverteiler;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.OptionConverter.Shared;
using Talrovel.Core.PinkPersistence;
using Talrovel.Core.PinkPersistence.Schema;

namespace Talrovel.Core.Hydraulic.OptionConverter.Heizung;

public static class OldHeizungOptionsLoader
{
    /// <summary>
    /// The serializer map is built only from this array, so every class the map has to cover needs
    /// an entry here, including each concrete fluid class.
    /// </summary>
    private static readonly Type[] OptionTypes = new Type[]
    {
        typeof(Model.DezentraleTweOptionen),
        typeof(Model.FluidOptionen),
        typeof(Model.HeizungsBauteileOptionen),
        typeof(Model.HeizungsDimensionierungsOptionen),
        typeof(Model.HeizungsHydraulischerAbgleichOptionen),
        typeof(Model.HeizungsOptionen),
        typeof(Model.HeizungsSystemTemperaturOptionen),
        typeof(Model.NetzabschnittOptionen),
        typeof(ServiceRuleOptions),
        typeof(GlykolL25),
        typeof(GlykolL30),
        typeof(GlykolL35),
        typeof(GlykolL40),
        typeof(GlykolL45),
        typeof(GlykolL50),
        typeof(GlykolN20),
        typeof(GlykolN25),
        typeof(GlykolN30),
        typeof(GlykolN35),
        typeof(GlykolN40),
        typeof(GlykolN45),
        typeof(GlykolN50),
        typeof(GlykolN55),
        typeof(GlykolN58),
        typeof(Wasser),
        typeof(Model.TrinkwasserErwärmungsOptionen),
        typeof(TeilstreckenTypSpezifischeOptionen),
        typeof(TeilstreckenTypSpezifischeOption)
    };


    public static HeizungsOptionen LoadOldOptions(string optionsFileName)
    {
        var serializer = new PinkSerializer(PinkMapBuilder.CreateMapForTypes(OptionTypes, new SemanticVersion(0, 0, 3600)));
        
        // Migrations are looked up in a Persistence folder beside this assembly, under the
        // HeizungsOptions name.
        var dir = Path.GetDirectoryName(typeof(OldHeizungOptionsLoader).Assembly.Location);
        var migrationDirectory = Path.Combine(dir, "Persistence");
        serializer.Migrations = PinkPersistenceTools.GetMigrations(migrationDirectory, "HeizungsOptions");
        
        // Migrations are attached before Deserialize so that they take part in reading the file;
        // correction then runs on the converted immutable options, not on the model.
        var options = serializer.Deserialize<Model.HeizungsOptionen>(optionsFileName);
        return HeizungsOptionenKorrekturService.Execute(HeizungsOptionenToImmutableOptionenConverter.Convert(options));
    }
}
