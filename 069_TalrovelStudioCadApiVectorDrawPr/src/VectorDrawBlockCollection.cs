/*
 * Block repository for the VectorDraw provider that never reads a drawing: any name reports as
 * existing, block lookup and file import return null, and adding or removing blocks changes
 * nothing.
 */
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.Repositories;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Serialize;

namespace Talrovel.Studio.CadApi.VectorDrawProvider
{
    internal class VectorDrawBlockCollection: CadBlockRepository
    {
        /// <summary>
        /// Owning document, set from within the assembly; no member here reads it.
        /// </summary>
        public VectorDrawDocument Document { get; internal set; }

        public override bool ExistsBlock(string blockName)
        {
            return true;
        }

        public override void Add(CadBlock block)
        {
        }

        public override void RemoveBlockName(string blockName)
        {
        }

        protected override CadBlock GetBlockFromDocument(string blockName)
        {
            return null;
        }

        public override string AddFromFile(string fileName)
        {
            return null;
        }
    }
}
