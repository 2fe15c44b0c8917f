using System;
using System.IO;
using Talrovel.Studio.HeizlastProvider.Settings;
using Xunit;

namespace Heizlast.Tests
{
    public class HeizlastProviderSettingsTests
    {
        // The material option chosen for a heat-load document is kept in the .settings file beside it;
        // saving again replaces the file, and a missing file is an error for the loader.
        [Fact]
        public void OptionIdIsSavedBesideTheDocumentAndReplaced()
        {
            var file = Path.Combine(Path.GetTempPath(), "heizlast_" + Guid.NewGuid().ToString("N") + SettingsRepository.SettingsExtension);
            try
            {
                SettingsRepository.SaveSettings(file, new Settings { OptionId = "LONG-OPTION-ID-0001" });
                SettingsRepository.SaveSettings(file, new Settings { OptionId = "B" });
                Assert.Equal("B", SettingsRepository.LoadSettings(file).OptionId);
            }
            finally { File.Delete(file); }

            Assert.Throws<FileNotFoundException>(() => SettingsRepository.LoadSettings(file));
        }
    }
}
