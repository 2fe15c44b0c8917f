/*
 * Checks that loading a drained-area file in the old format, a bare XML list of roof areas,
 * replaces both lists of EntwässerungsflächenRepository: the roof areas come from the file and the
 * open areas set beforehand are cleared.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// The drained-area file of 209: the current format holds roof and open areas, the old one a
    /// bare list of roof areas.
    /// </summary>
    public class WastewaterPersistenceTests
    {
        [Fact]
        public void Eine_Datei_im_alten_Format_ersetzt_auch_die_Freiflaechen_des_Repositorys()
        {
            var datei = Path.GetTempFileName();
            try
            {
                using (var writer = new StreamWriter(datei))
                {
                    // Serializing a List<Dachfläche> directly produces the old format.
                    new XmlSerializer(typeof(List<Dachfläche>)).Serialize(writer, new List<Dachfläche> { new Dachfläche { EindeutigeBezeichnung = "Dach Nord" } });
                }

                // Hof is set before loading so that its removal shows Load also clears
                // Freiflächen.
                var repository = new EntwässerungsflächenRepository { Freiflächen = new[] { new Freifläche { EindeutigeBezeichnung = "Hof" } } };
                repository.Load(datei);

                Assert.Equal("Dach Nord", Assert.Single(repository.Dachflächen).EindeutigeBezeichnung);
                Assert.Empty(repository.Freiflächen);
            }
            finally
            {
                File.Delete(datei);
            }
        }
    }
}
