/*
 * Tests persistence round trips: a dictionary of section data blocks to bytes and back, accessory
 * links to text and back under changing cultures, and rejection of bytes that hold no block. xUnit
 * makes a new instance for every test, so the constructor registers the block type before each
 * one.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Persistence.Exceptions;
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Mapper;
using Xunit;

namespace HydraulicPersistence.Tests
{
    public class DataBlockBlobTests
    {
        public DataBlockBlobTests()
        {
            // The block type is registered the way the mapper registers it when it builds its maps.
            new IronMapper().CreateMap<object, DataBlockTeilstreckenMerkmale_6_0>();
        }

        [Fact]
        public void SectionBlockIsSavedToBlobAndLoadedBack()
        {
            // MATERIAL is left unset so the test can check it loads back as null.
            var block = new DataBlockTeilstreckenMerkmale_6_0 { NR = 7, BA = "BA1", DN = 25, L = 3.5, TEMP_UMGEBUNG = 20.0, INS_LAMBDA = 0.035 };
            var bytes = DataBlockDictionaryToBlobConverter.GetBytes(new Dictionary<string, DataBlock> { { "TS1", block } });

            // The block comes back under its key TS1 and is cast back to its own type.
            var loaded = (DataBlockTeilstreckenMerkmale_6_0)DataBlockDictionaryToBlobConverter.GetDictionary(bytes)["TS1"];

            Assert.Equal(7, loaded.NR);
            Assert.Equal("BA1", loaded.BA);
            Assert.Equal(25, loaded.DN);
            Assert.Equal(3.5, loaded.L);
            Assert.Equal(20.0, loaded.TEMP_UMGEBUNG);
            Assert.Equal(0.035, loaded.INS_LAMBDA);
            Assert.Null(loaded.MATERIAL);
        }

        [Fact]
        public void AccessoryQuantitySavedUnderAGermanCultureIsReadBackUnderAnEnglishOne()
        {
            // The thread's culture is restored in finally, so a failure cannot leave other tests
            // running under de-DE or en-US.
            var kultur = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Under de-DE the quantity 0.5 would be written with a decimal comma. Reading it
                // under en-US must still give 0.5.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                var text = BauteilMapper.ZubehörLinksToString(new[] { new ZubehörLink(new DatanormLink("H1", "A1"), 0.5) });
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                Assert.Equal(0.5, Assert.Single(BauteilMapper.ZubehörLinksFromString(text)).Menge);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultur;
            }
        }

        [Fact]
        public void ForeignBytesGiveInvalidDataBlockException()
        {
            // Text that is not a data block must raise InvalidDataBlockException, not a general
            // parsing error.
            Assert.Throws<InvalidDataBlockException>(() => DataBlockDictionaryToBlobConverter.GetDictionary(Encoding.UTF8.GetBytes("{ kein Block")));
        }
    }
}
