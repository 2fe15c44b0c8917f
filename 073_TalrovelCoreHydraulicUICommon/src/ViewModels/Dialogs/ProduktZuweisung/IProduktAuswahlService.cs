/*
 * Try-style product selection that returns a bool, while two ref parameters carry the current
 * DatanormLink and Produktfolge id in and may be overwritten.
 */
using System;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.ProduktZuweisung
{
  public interface IProduktAuswahlService
  {
    bool TryWähleProdukt(
      string bauteilSymbolId,
      string displayName,
      Type productType,
      bool hasTechnicalData,
      ref DatanormLink selectedDatanormLink,
      ref string selectedProduktfolgeId);
  }
}
