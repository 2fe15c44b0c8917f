/*
 * A component identified by a symbol id and a drawing handle, carrying its connection points and
 * two flags. Its debug drawing hands off to each connection.
 */
using System.Collections.Generic;
using Teigha.Geometry;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Rbz.BlockReferenceInfos;

namespace Talrovel.Core.Rbz.Cnt
{
    public class CntComponent : CntBase
    {

        public CntComponent
        (
            string symbolId,
            string handle,
            bool istBuildInComponent
        )
        {
            this.SymbolId = symbolId;
            this.Handle = handle;
            this.IstBuildInComponent = istBuildInComponent;
        }

        public string SymbolId { get; }
        public string Handle { get; }

        public List<CntComponentConnection> ComponentConnections { get; set; }

        public bool IstBuildInComponent { get; set; }
        public bool IstBodengleich { get; set; }

        /// <summary>
        /// The constructor leaves ComponentConnections null, so it must be assigned before this is
        /// called.
        /// </summary>
        public override void DebugVisualize()
        {
            foreach (var connection in this.ComponentConnections)
            {
                connection.DebugVisualize();
            }
        }
    }
}
