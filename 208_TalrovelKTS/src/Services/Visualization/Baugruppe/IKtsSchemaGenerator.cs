/*
 * Contract drawing a Strangschema from a BerechnungsErgebnis into the given CAD block and object
 * repositories with a ProjektDeckblatt. CadHandlesToExplode is a string list that callers can
 * replace.
 */
using Talrovel.KTS.Contracts.Result;
using System.Collections.Generic;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.CadApi.Repositories;

namespace Talrovel.KTS.Services.Visualization.Baugruppe
{
  public interface IKtsSchemaGenerator
  {
    List<string> CadHandlesToExplode { get; set; }
    void GenerateStrangschema(BerechnungsErgebnis berechnungsErgebnis, ICadBlockRepository cadBlocks, ICadObjectRepository cadObjects, ProjektDeckblatt projectDeckblatt);
  }
}
