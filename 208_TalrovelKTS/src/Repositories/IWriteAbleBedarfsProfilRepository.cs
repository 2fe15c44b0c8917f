/*
 * Write-side contract: saves a building type or a profile as XML to a given file.
 */
using Talrovel.KTS.Model.BedarfsProfile;

namespace Talrovel.KTS.Repositories
{
  public interface IWriteAbleBedarfsProfilRepository
  {
    void SaveGebäudeTypAsXml(GebäudeTyp gebäudeTyp, string filename);
    void SaveBedarfsProfilAsXml(BedarfsProfil bedarfsProfil, string filename);
  }
}
