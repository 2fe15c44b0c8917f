using System.Collections.Generic;
using Talrovel.Interface.LicenseServices;
using Talrovel.Licensing;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services.Licensing;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.Heizlast
{
  public class Plugin : PluginBase
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void OnLoadingPlugin()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void OnPluginsLoaded()
    {
    }

    /// <summary>
    /// The licences of the heat-load program's modules that the Talrovel base is handed (written from its caller,
    /// 168's heat-load document): the heat-load module as the Studio's licence confirms its heat-load feature. A
    /// module the licence does not confirm is not handed on, and the Talrovel base answers Lock for it.
    /// </summary>
    public static IDictionary<TalrovelLicenses, Talrovel.Interface.License> GetTalrovelInterfaceLicenses()
    {
      var licenses = new Dictionary<TalrovelLicenses, Talrovel.Interface.License>();
      switch (ServiceLocator.Resolve<ILicenseService>().GetLicenseType(LicenseFeature.Heizlast))
      {
        case LicenseType.Full:
        case LicenseType.Paid:
        case LicenseType.Tester:
          licenses[TalrovelLicenses.HH] = Talrovel.Interface.License.Full;
          break;
        case LicenseType.Basic:
        case LicenseType.NoExport:
          licenses[TalrovelLicenses.HH] = Talrovel.Interface.License.Ligth;
          break;
        case LicenseType.Trial:
          licenses[TalrovelLicenses.HH] = Talrovel.Interface.License.Demo;
          break;
      }

      return licenses;
    }
  }
}
