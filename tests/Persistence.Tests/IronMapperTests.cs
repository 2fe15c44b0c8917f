/*
 * Maps plain objects to versioned data blocks with IronMapper, writes the blocks as XML and reads
 * them back, and migrates older block versions before they are mapped. Each data-block class
 * declares a version and a block name in its attribute and its typed properties in the
 * constructor; several versions share the name TestValve. CreateMapper maps Valve to version 2.0
 * and registers a migration from 1.0. The tests check the round trip, an unset nullable, that
 * migration, a broken chain and a block type without a map.
 */
using System.Collections.Generic;
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Exceptions;
using Talrovel.Core.IronPersistence.Mapper;
using Talrovel.Core.IronPersistence.Migration;
using Talrovel.Core.IronPersistence.Serializer;
using Xunit;

namespace Persistence.Tests
{
    public class Valve
    {
        public string Name { get; set; }
        public int Kv { get; set; }
    }

    /// <summary>
    /// Version 1.0 has only Bezeichnung; the registered migration turns it into the Name and Kv of
    /// 2.0.
    /// </summary>
    [DataBlockDefinition(1, 0, "TestValve")]
    public class DataBlockValve_1_0 : DataBlock
    {
        public DataBlockValve_1_0()
        {
            AddPropertyDefinition("Bezeichnung", typeof(string));
        }
    }

    /// <summary>
    /// Kv is a long here while Valve.Kv is an int, so the mapper converts in both directions: 4 is
    /// stored as 4L and read back as 4.
    /// </summary>
    [DataBlockDefinition(2, 0, "TestValve")]
    public class DataBlockValve_2_0 : DataBlock
    {
        public DataBlockValve_2_0()
        {
            AddPropertyDefinition("Name", typeof(string));
            AddPropertyDefinition("Kv", typeof(long));
        }
    }

    public class Circulator
    {
        public double? Foerderhoehe { get; set; }
    }

    [DataBlockDefinition(1, 0, "TestCirculator")]
    public class DataBlockCirculator_1_0 : DataBlock
    {
        public DataBlockCirculator_1_0()
        {
            AddPropertyDefinition("Foerderhoehe", typeof(double?));
        }
    }

    /// <summary>
    /// Versions 0.1 and 0.2 are older than 1.0, yet no migration leads from 0.2 to 1.0, which
    /// leaves a gap in the chain.
    /// </summary>
    [DataBlockDefinition(0, 1, "TestValve")]
    public class DataBlockValve_0_1 : DataBlock
    {
        public DataBlockValve_0_1()
        {
            AddPropertyDefinition("Bezeichnung", typeof(string));
        }
    }

    [DataBlockDefinition(0, 2, "TestValve")]
    public class DataBlockValve_0_2 : DataBlock
    {
        public DataBlockValve_0_2()
        {
            AddPropertyDefinition("Bezeichnung", typeof(string));
        }
    }

    public class IronMapperTests
    {
        private static IronMapper CreateMapper()
        {
            var mapper = new IronMapper();
            // Only version 2.0 is mapped, so a block of any other version must be migrated before
            // it is assigned.
            mapper.CreateMap<Valve, DataBlockValve_2_0>().CreatePropertyMapping("Name").CreatePropertyMapping("Kv");
            // The Kv migration returns 1L, a long to match the property type of 2.0, because 1.0
            // holds no Kv.
            mapper.Migrations.RegisterMigration(new DataBlockMigration<DataBlockValve_1_0, DataBlockValve_2_0>()
                .AddPropertyMigration("Name", old => old["Bezeichnung"])
                .AddPropertyMigration("Kv", old => 1L));
            return mapper;
        }

        [Fact]
        public void MapsAnObjectToADataBlockWritesItAsXmlAndReadsItBack()
        {
            var mapper = CreateMapper();
            var block = new DataBlockValve_2_0();
            mapper.AssignObjectToDataBlock(new Valve { Name = "V1", Kv = 4 }, block);

            var writer = new DataBlockXmlStringSerializer();
            // Blocks are written under string keys and found again by the same key after reading.
            writer.Serialize(new Dictionary<string, DataBlock> { { "a", block } });
            // A second serializer takes the first one's XML output as input, so only the XML
            // carries the data over.
            var reader = new DataBlockXmlStringSerializer { Input = writer.Output };
            var valve = (Valve)mapper.GetObjectFromDataBlock(reader.Deserialize()["a"]);

            Assert.Equal(4L, block["Kv"]);
            Assert.Equal("V1", valve.Name);
            Assert.Equal(4, valve.Kv);
        }

        [Fact]
        public void AnUnsetNullableValueIsWrittenAsXmlAndReadBackUnset()
        {
            var mapper = new IronMapper();
            mapper.CreateMap<Circulator, DataBlockCirculator_1_0>().CreatePropertyMapping("Foerderhoehe");
            var block = new DataBlockCirculator_1_0();
            // The new Circulator leaves Foerderhoehe null; the test checks that this null survives
            // the XML round trip instead of becoming a number.
            mapper.AssignObjectToDataBlock(new Circulator(), block);

            var writer = new DataBlockXmlStringSerializer();
            writer.Serialize(new Dictionary<string, DataBlock> { { "a", block } });
            var reader = new DataBlockXmlStringSerializer { Input = writer.Output };
            var circulator = (Circulator)mapper.GetObjectFromDataBlock(reader.Deserialize()["a"]);

            Assert.Null(circulator.Foerderhoehe);
        }

        [Fact]
        public void MigratesAnOlderDataBlockBeforeAssigningIt()
        {
            var mapper = CreateMapper();
            var old = new DataBlockValve_1_0();
            old["Bezeichnung"] = "Altventil";

            // The block is version 1.0, so the mapper runs the 1.0 to 2.0 migration first:
            // Bezeichnung becomes Name and Kv becomes 1.
            var valve = mapper.GetObjectFromDataBlock<Valve>(old);

            Assert.Equal("Altventil", valve.Name);
            Assert.Equal(1, valve.Kv);
        }

        [Fact]
        public void RefusesAnOldBlockWhoseMigrationChainHasAGap()
        {
            var mapper = CreateMapper();
            // The extra migration only reaches 0.2, and no step leads on from there, so reading a
            // 0.1 block throws a migration exception.
            mapper.Migrations.RegisterMigration(new DataBlockMigration<DataBlockValve_0_1, DataBlockValve_0_2>());
            var old = new DataBlockValve_0_1();
            old["Bezeichnung"] = "Uraltventil";

            Assert.Throws<IronPersistenceMigrationException>(() => mapper.GetObjectFromDataBlock<Valve>(old));
        }

        [Fact]
        public void RefusesABlockTypeWithoutMapping()
        {
            var mapper = CreateMapper();

            // Assigning needs a map for the target block type, and only version 2.0 has one, so a
            // 1.0 block is refused with a message containing kein Mapping.
            var error = Assert.Throws<IronPersistenceMappingException>(() => mapper.AssignObjectToDataBlock(new Valve(), new DataBlockValve_1_0()));
            Assert.Contains("kein Mapping", error.Message);
        }
    }
}
