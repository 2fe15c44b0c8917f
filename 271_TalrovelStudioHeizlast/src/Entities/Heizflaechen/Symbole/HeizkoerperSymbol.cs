/*
 * Base for radiator symbols that turns a radiator entity into a CAD block reference.
 * CreateCadObject picks the plan or the schema path from the active document. Each path creates
 * the block definition only when no block of that name exists yet, then places a reference at the
 * symbol position. The block name combines the derived class's SymbolId with the connection side
 * after SideConverter.Clockwise, so each resulting side value gets its own block. In plans, the
 * reference also carries attributes for article number, strand numbers, element number and
 * enclosing element name.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.EntityModel.EntitySupport;
using Talrovel.Studio.Haustechnik.Rohrnetz;
using Talrovel.Studio.Heizlast.Logic.Heizkoerper;
using Talrovel.Studio.Heizlast.Services;
using Talrovel.Studio.Symbole;


namespace Talrovel.Studio.Heizlast.Entities.Heizflaechen.Symbole
{
    public abstract class HeizkoerperSymbol: HeizflaechenBasisSymbol
    {
        #region internal abstract string SymbolId {get;}
        /// <summary>
        /// Prefix of the block name; each derived symbol supplies its own.
        /// </summary>
        internal abstract string SymbolId { get; }
        #endregion

        #region public HeizkoerperEntity HeizkoerperEntity { get; }
        public HeizkoerperEntity HeizkoerperEntity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Casts Symbol; a symbol bound to any other entity type throws
                // InvalidCastException here.
                return (HeizkoerperEntity)this.Symbol;
            }
        }
        #endregion

        #region protected abstract CadBlock CreateCadBlockForPlan(string blockname)
        protected abstract CadBlock CreateCadBlockForPlan(string blockname);
        #endregion

        #region public string GetBlockname()
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetBlockname()
        {
            // The same SymbolId and connection side always yield the same name, which is what lets
            // an existing block definition be reused.
            return this.SymbolId + "_" + SideConverter.Clockwise(this.HeizkoerperEntity.Anschlusseite).ToString();
        }
        #endregion

        #region protected override CadGraphicObject CreateCadObject()
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override CadGraphicObject CreateCadObject()
        {
            var document = CadDocumentProvider.ActiveDocument;
            // Plan documents get the attributed reference; every other document kind takes the
            // schema path.
            if (document.IsPlanDocument)
            {
                var blockname = this.GetBlockname();
                return this.CreateCadBlockReferenceForPlan(blockname);
            }
            else
            {
                return this.CreateCadBlockReferenceForSchema();
            }
        }
        #endregion

        #region private CadBlockReference CreateCadBlockReferenceForPlan(string blockname)
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CadBlockReference CreateCadBlockReferenceForPlan(string blockname)
        {
            // The definition is built only once per block name and later symbols with that name
            // reuse it, so the primitive settings below apply only to a newly built block.
            if (!CadDocumentProvider.ActiveDocument.Blocks.Contains(blockname))
            {
                var block = this.CreateCadBlockForPlan(blockname);
                foreach (var primitive in block.GetAllPrimitives())
                {
                    primitive.ModifyByColorScheading = true;
                    // Plan primitives get a linetype scale of 100; the schema path does not set
                    // one.
                    primitive.AcadLinetypeScaleFactor = 100;
                }
            }
            var blockReference = new CadBlockReference(GetBlockname(), this.Position);
            blockReference.Attributes.SetAttribute("KUERZEL", this.HeizkoerperEntity.Heizkoerpertyp.ArtikelNr);
            
            var anschluesse = this.HeizkoerperEntity.Anschlüsse;
            // Strand numbers are sorted ascending and formatted without decimals, e.g. connections
            // on strands 3 and 1 give 1-3; no connections give an empty string.
            var stringList = anschluesse.OrderBy(anschluss => anschluss.StrangNummer).Select(anschluss => anschluss.StrangNummer.ToString("0")).ToList();
            blockReference.Attributes.SetAttribute("STRANG_NUMMER", string.Join("-", stringList));
            blockReference.Attributes.SetAttribute("NR", this.ElementInfo.ElementNummer);
            // The text is empty when the enclosing element is not a DenkraumBauteil, including
            // when it is null.
            blockReference.Attributes.SetAttribute("BAUTEIL_BEZ", ((this.ElementInfo.UmschließendesBauteil as DenkraumBauteil) == null ? "" : (this.ElementInfo.UmschließendesBauteil as DenkraumBauteil).Name));
            return blockReference;
        }
        #endregion

        #region private CadBlockReference CreateCadBlockReferenceForSchema()
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CadBlockReference CreateCadBlockReferenceForSchema()
        {
            var blockname = this.GetBlockname();
            // Follows the same once-per-name rule as the plan path, but the schema reference
            // carries no attributes.
            if (!CadDocumentProvider.ActiveDocument.Blocks.Contains(blockname))
            {
                var blockToEdit = this.CreateCadBlockForSchema(blockname);
                foreach (var primitive in blockToEdit.GetAllPrimitives())
                {
                    primitive.ModifyByColorScheading = true;
                }
            }
            var newBlockReference = new CadBlockReference(blockname, this.Position);
            return newBlockReference;
        }
        #endregion
    }
}
