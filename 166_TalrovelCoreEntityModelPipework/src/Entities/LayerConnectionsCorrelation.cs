/*
 * Plain holder pairing a layer ID with a sequence of connections; it has no logic of its own.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using System.Collections.Generic;

namespace Talrovel.Core.EntityModel.Pipework.Entities
{
    public class LayerConnectionsCorrelation
    {
        public string LayerID { get; set; }

        public IEnumerable<CadEntityConnection> Connection { get; set; }
    }
}
