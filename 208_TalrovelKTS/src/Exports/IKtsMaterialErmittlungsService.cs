/*
 * Contract that turns a finished BerechnungsErgebnis into a sequence of ProductId values for its
 * material.
 */
using Talrovel.KTS.Contracts.Result;
using System.Collections.Generic;
using Talrovel.KTS.Material.Contracts;
using Talrovel.KTS.Services.Berechnung;

namespace Talrovel.KTS.Exports
{
  public interface IKtsMaterialErmittlungsService
  {
    IEnumerable<ProductId> ErmittleMaterial(BerechnungsErgebnis berechnungsErgebnis);
  }
}
