/*
 * Checks that one catalogue entry, loaded from the unencrypted VDI data folder and looked up by
 * its link, comes back as exactly one two-connection fitting. That fitting must carry its
 * resistance code, its zeta value and named inlet and outlet connections.
 */
using System;
using System.IO;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Vdi3805Provider;
using Xunit;

namespace TechnicalData.Tests
{
    /// <summary>Sheet 29 fittings read through the fitting adapter factory.</summary>
    public class VdiFittingTests
    {
        /// <summary>
        /// Resolves a subfolder of "data" under the test run's base directory, so the data files
        /// must be copied to the build output.
        /// </summary>
        private static string DataFolder(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);

        [Fact]
        public void Blatt29_fitting_with_code_EW1_gives_the_two_connection_fitting_with_its_zeta_value()
        {
            var provider = VdiDatenProvider.LoadUnencrypted(DataFolder("vdi"));

            var bogen = Assert.IsAssignableFrom<IFormstückMit2Anschlüssen>(Assert.Single(provider.TryGetProdukte(new DatanormLink("fs", "4711116"))));
            Assert.Equal(EinzelwiderstandsKurzzeichen.EW1, bogen.EinzelwiderstandsKurzzeichen);
            Assert.Equal(0.7, bogen.ZetaWert.Value, 6);
            Assert.Equal("Eingang", bogen.Anschluss1.Anschlussbezeichnung);
            Assert.Equal("Ausgang", bogen.Anschluss2.Anschlussbezeichnung);
        }
    }
}
