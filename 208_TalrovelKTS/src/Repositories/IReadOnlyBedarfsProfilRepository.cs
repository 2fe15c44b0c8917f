/*
 * Read-side contract of the profile repository. Both type parameters are covariant, so a
 * ReferenzGebäudeTyp/ReferenzProfil repository can be used as a GebäudeTyp/BedarfsProfil one.
 */
using System.Collections.Generic;
using Talrovel.KTS.Model.BedarfsProfile;

namespace Talrovel.KTS.Repositories
{
  public interface IReadOnlyBedarfsProfilRepository<out TGebäudeTyp, out TBedarfsProfil> where TGebäudeTyp : GebäudeTyp where TBedarfsProfil : BedarfsProfil
  {
    IReadOnlyCollection<TGebäudeTyp> GebäudeTypen { get; }
    IReadOnlyCollection<TBedarfsProfil> BedarfsProfile { get; }
    /// <summary>
    /// Parameters use the base types because covariant type parameters cannot appear as inputs.
    /// </summary>
    IEnumerable<TBedarfsProfil> GetBedarfsProfile(GebäudeTyp gebäudeTyp);
    TGebäudeTyp GetGebäudeTyp(BedarfsProfil bedarfsProfil);

    void Load();
    string GetFilename(BedarfsProfil bedarfsProfil);
    TGebäudeTyp LoadGebäudeTyp(string gebäudeTypFilename);
  }
}
