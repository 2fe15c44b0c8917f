/*
 * Declares the contract for drawing a schematic from a calculation result into CAD repositories,
 * and exposes the block handles the generator gathers during that run.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Common.ProjectData.Model;
using Talrovel.KTS.Contracts.Result;

namespace Talrovel.KTS.Cad
{
	public interface IKtsSchemaGenerator
    {
        List<string> CadHandlesToExplode { get; set; }

        void GenerateStrangschema(BerechnungsErgebnis berechnungsErgebnis,
                                  ICadBlockRepository cadBlocks,
                                  ICadObjectRepository cadObjects,
                                  ProjektDeckblatt projectDeckblatt);
    }
}
