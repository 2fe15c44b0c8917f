using System;
using System.Collections.Generic;
using System.IO;
using Talrovel.Common.Installation;
using Talrovel.Interface;
using Talrovel.Interface.DHCI;
using Talrovel.Interface.LicenseServices;
using Xunit;

namespace Interface.Tests
{
    /// <summary>
    /// 156's connection to the heat-load program as the heat-load document (168) opens it, up to the
    /// start of the program (W32_hhdd.exe is not here; its window messages and shared memory need Windows).
    /// </summary>
    public class HeatLoadConnectionTests : IDisposable
    {
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "hh-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(folder, true);

        [Fact]
        public void ProgramIsStartedWithTheKeptMaterialOptionAndTheLicencesHanded()
        {
            InstallationInfo installation = new InstallationInfo();
            installation.Installation.Derivat = "DE-N";
            installation.Modules.Hersteller.Add(new Hersteller { Name = "HL-NORM", Params = "N12831" });
            // The Studio's licence service confirms no licence here, so none is handed on.
            TalrovelBase talrovelBase = new TalrovelBase(new Dictionary<TalrovelLicenses, Talrovel.Interface.License>(), installation, folder);

            Assert.True(talrovelBase.InitHHForHeizlastDocument());
            Assert.NotNull(talrovelBase.ActiveProject);
            IDenHH hh = talrovelBase.HH;
            Assert.Equal("0 0 0 0", hh.GetLicenseArguments());

            // No option kept beside the document yet: the one picked is kept and started with.
            string kept = "", offered = null;
            Func<string, string> pick = current => { offered = current; return "HL-NORM"; };
            Assert.Equal("DE;N12831;HL-NORM", talrovelBase.GetStartParam(pick, () => kept, id => kept = id));
            Assert.Equal(("", "HL-NORM"), (offered, kept));
            // Opened again: the kept option, nobody asked; a kept option the installation lost is asked for again.
            offered = null;
            Assert.Equal("DE;N12831;HL-NORM", talrovelBase.GetStartParam(pick, () => kept, id => kept = id));
            Assert.Null(offered);
            Assert.Null(talrovelBase.GetStartParam(current => null, () => "ALT", id => kept = id));
            Assert.Equal("HL-NORM", kept);
            Assert.Equal("N12831", talrovelBase.GetToStartHHCompany("N12831", "HL-NORM", "DE"));
        }
    }
}
