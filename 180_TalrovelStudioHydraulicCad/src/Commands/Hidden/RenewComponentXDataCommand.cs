/*
 * Rewrites the entity data of every block reference in the drawing from the symbol library. A
 * symbol id is derived from each referenced block name by removing the Studio prefix and known
 * plan or schema postfixes. The component found for that id is turned into a fresh entity and
 * saved into a new library block reference. That reference's XData is then assigned to the
 * existing block reference, which is written back to the drawing.
 */
using System;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("RenewComponentXDataCommand", Hidden = true)]
    class RenewComponentXDataCommand : CadEntityCommand
    {
        protected readonly IMessageCollection MessageCollection;
        /// <summary>
        /// Postfixes are tried in this order and the first one found wins, so the longer variants
        /// must stay ahead of the bare "schema" and "plan" that they contain.
        /// </summary>
        private readonly string[] _symbolPostFixes = new string[]
            {
                "_SCHEMA_Komfortschema", "_PLAN_Komfortschema", "KWschema", "WWschema", "ZKschema", "KWplan",
                "WWplan", "ZKplan", "SCHEMA", "schema", "PLAN", "plan"
            };

        public RenewComponentXDataCommand(IMessageCollection messageCollection)
        {
            MessageCollection = messageCollection;
        }

        public override void ExecuteNonInteractive()
        {
            foreach(var blk in CadDocument.Drawing.CadObjects.GetCadObjects<CadBlockReference>())
            {
                // Update runs for every block reference, also when AddDefaultEntityData returned
                // early without changes.
                AddDefaultEntityData(blk);
                CadDocument.Drawing.CadObjects.Update(blk, true);
            }
        }

        protected void AddDefaultEntityData(CadBlockReference cadBlockReference)
        {
            //generiere Bauteil
            String blkName = cadBlockReference.ReferencedBlockName;
            var symbolId = GetSymbolNameFromBlockName(blkName);
            var cid = new ComponentId(symbolId);
            IComponent component;
            // A lookup that throws, or a symbol that is null, leaves the block reference without
            // new data.
            try
            {
                component = SymbolLibrary.BauteilLibrary.Instance.GetSymbol(cid);
            }
            catch (Exception)
            {
                return;
            }

            IComponent symbol = null;
            try
            {
                symbol = SymbolLibrary.BauteilLibrary.Instance.GetSymbol(cid);
            }
            catch
            {
                symbol = null;
            }
            if (symbol is null)
                return;

            //erzeuge Blockreference zur Entity
            var cadEntity = SymbolLibrary.BauteilLibrary.Instance.CreateEntity(
                component,
                CadDocument.Drawing, CadDocument.Drawing.DrawingInfo.DrawingType);
            var componentBlk = SymbolLibrary.BauteilLibrary.Instance.GetCadBlockReference(
                symbol,
                cadEntity.GetDefaultLayer(),
                CadDocument.Drawing,
                false);
            cadEntity.Save(componentBlk);

            //Segmentblock XData zum Symbolblock hinzufügen
            cadBlockReference.AssignXData(componentBlk); 
        }

        /// <summary>
        /// Example: "$STUDIO_Ventil_KWschema" becomes "Ventil_KWschema". "KWschema" is found at
        /// index 7, the name is cut to "Ventil_", and the trailing underscore is removed, giving
        /// "Ventil". A postfix found at index 0 is not cut. Any "_SCHEMA_" still left after
        /// position 0 is dropped together with everything after it.
        /// </summary>
        private String GetSymbolNameFromBlockName(String blockName)
        {
            var name = blockName.Replace("$STUDIO_","");
            int suffix = -1;
            foreach (var s in _symbolPostFixes)
            {
                suffix = name.LastIndexOf(s);
                if (suffix >= 0) break;
            }
            if (suffix > 0)
                name = name.Substring(0, suffix);
            if (name.EndsWith("_"))
                name = name.Remove(name.Length - 1);
            var schemaIndex = name.IndexOf("_SCHEMA_");
            if (schemaIndex > 0)
                name = name.Remove(schemaIndex, name.Length - schemaIndex);
            return name;
        }
    }
}
