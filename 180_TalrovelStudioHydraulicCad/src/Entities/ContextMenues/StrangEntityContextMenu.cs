/*
 * Builds the context menu for riser symbols, where symbols with the same StrangId and layer count
 * as one riser across floors. The copy command is offered only when some floor has no such symbol.
 * The connection view is offered when more than one connected symbol exists.
 * ZeigeStrangVerbindungen draws temporary lines linking the symbols in floor order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Common.Commands;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.EntityModel.ContextMenuHandling;
using Talrovel.Studio.Hydraulic.Cad.Commands;
using Talrovel.Studio.Hydraulic.Cad.Entities.Building;
using Teigha.Geometry;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Studio.Hydraulic.Cad.Entities.ContextMenues
{
    [CadEntityContextMenu(typeof(StrangEntity))]
    public class StrangEntityContextMenu : ICadEntityContextMenu
    {
        public ObservableCollection<Command> GetContextMenu(CadEntity entity)
        {
            var listToReturn = new ObservableCollection<Command>();

            StrangEntity strang = entity as StrangEntity;

            var etagenOhneVerbundenesStrangsymbol = GetEtagenOhneVerbundenesStrangsymbol(strang);

            // At least one floor lacks a symbol of this riser, so copying the symbol there is
            // possible.
            if (etagenOhneVerbundenesStrangsymbol.Select(etage => etage.FloorNr).Any())
            {
                var kopiereStrangSymbolCmd =
                    ServiceLocator.Resolve<KopiereStrangSymbolCommand>();
                kopiereStrangSymbolCmd.SelectedEntity = strang;
                kopiereStrangSymbolCmd.CadDocument = (ICadDocument) strang.Drawing;

                listToReturn.Add(kopiereStrangSymbolCmd);
            }

            // Drawing a connecting line needs at least two symbols.
            if (strang.GetVerbundeneStrangSymbole().Count() > 1)
            {
                var zeigeStrangVerbindungenCmd =
                    ServiceLocator.Resolve<Talrovel.Studio.Engine.CommandModel.ICommandInterpreter>()
                        .ResolveCommand<ExecuteActionForSelectedEntitiesCommand>();
                zeigeStrangVerbindungenCmd.Name = "Verbundene Strangsymbole anzeigen";
                zeigeStrangVerbindungenCmd.Description = "Zeige alle verbundenen Strangsymbole an";
                zeigeStrangVerbindungenCmd.CadDocument = (ICadDocument) strang.Drawing;
                zeigeStrangVerbindungenCmd.SelectedEntity = strang;
                zeigeStrangVerbindungenCmd.ExecuteActionForSelectedEntities = (e =>
                {
                    ZeigeStrangVerbindungen(e as StrangEntity);
                });
                listToReturn.Add(zeigeStrangVerbindungenCmd);
            }

            return listToReturn;
        }

        internal void ZeigeStrangVerbindungen(StrangEntity entity)
        {
            // Called first so that the lines drawn below start on an empty temporary layer.
            entity.CreateEmptyTempLayer();

            Point3d? startPunkt = null;

            // Includes the entity itself. Symbols are sorted by the FloorNr of their first parent
            // floor, and a symbol outside any floor sorts as 0, the same as the ground floor. With
            // floors -1, 0 and 2 the order is UG, EG, 2. OG.
            foreach (var strang in entity.EntityRepository
                .GetEntities<StrangEntity>()
                .Select(item => new
                {
                    item,
                    etage = item.GetParentEntities<EtagenEntity>().FirstOrDefault()
                })
                .Where(b => b.item.StrangId == entity.StrangId && b.item.Layer == entity.Layer)
                .OrderBy(b => b.etage == null ? 0 : b.etage.FloorNr)
                .Select(b => b.item))
            {
                // The first connection's point stands for the symbol. First throws if a symbol has
                // no connections.
                var endpunkt = strang.Connections.Select(i => i.VerbindungsPunkt).First();

                // The first symbol only records its point. Each later symbol is joined to the
                // previous one, so n symbols give n-1 lines.
                if (startPunkt != null)
                {
                    entity.Drawing.CadObjects.Add(
                        new CadLine(startPunkt.Value, endpunkt)
                        {
                            LayerID = "TalrovelTemporaryLayerId"
                        });
                }

                startPunkt = endpunkt;
            }

            ((ICadDocument) entity.Drawing).RequestRedraw();
        }

        /// <summary>
        /// Returns every floor whose child risers include none with this StrangId and layer. The
        /// query is deferred and runs again on each enumeration.
        /// </summary>
        internal IEnumerable<EtagenEntity> GetEtagenOhneVerbundenesStrangsymbol(StrangEntity entity)
        {
            return entity.EntityRepository.GetEntities<EtagenEntity>()
                .Select(etage => new
                {
                    etage,
                    enthältVerbundenesStrangsymbol = etage.GetChildEntities<StrangEntity>()
                        .Any(strang => strang.StrangId == entity.StrangId && strang.Layer == entity.Layer)
                })
                .Where(b => b.enthältVerbundenesStrangsymbol == false)
                .Select(b => b.etage);
        }
    }
}
