/*
 * Points the manufacturer selection store at a file in the program-data folder whose name includes
 * the installation's Derivat value, so each installed variant keeps its own selection. Unity uses
 * the marked constructor, and all other behaviour comes from the base class.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.Manufacturer.HerstellerAuswahl;
using Talrovel.Studio.Engine.Services.Licensing;
using System.IO;
using System.Runtime.Versioning;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.DocumentModel.HerstellerAuswahl
{
  public class StudioHerstellerAuswahlDatenCollection : HerstellerAuswahlDatenCollection
  {
    [InjectionConstructor]
    public StudioHerstellerAuswahlDatenCollection(IApplicationFolders applicationFolders,
      ILicenseService licenseService)
      : base(Path.Combine(applicationFolders.ProgramData,
           $"HerstellerAuswahl_{licenseService.InstallationInfo.Installation.Derivat}.herstellerfilter_x"))
    {
    }
  }
}
