/*
 * Exposes a read-only list of designation strings for a system.
 */
using System.Collections.Generic;

namespace Talrovel.Material.TechnicalData.Model
{   public interface ISystemBezeichnungen
  {
    IReadOnlyList<string> Bezeichnungen
    {
      get;
    }
  }
}
