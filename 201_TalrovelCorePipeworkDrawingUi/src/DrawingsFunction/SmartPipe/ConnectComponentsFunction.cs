/*
 * Connects components to pipes for the active trade. InitOptions loads the
 * BauteilAnbindungsOptionen from the user data repository. ExecuteIntern then gathers the chosen
 * objects, keeps the RohrnetzEntity objects and those RohrsegmentEntity objects lying on the
 * trade's pipe layers, and passes both to VerbindeBauteile with the maximum distance from the
 * options. InitOptions must run first: ExecuteIntern reads MaxDistanceInCm from the field
 * InitOptions sets and would otherwise throw NullReferenceException. After a successful run the
 * options are saved back.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.SmartPipe
{
   public class ConnectComponentsFunction : SmartPipeBaseFunction
   {
      private readonly IUserDataRepository _userDataRepository;
      private BauteilAnbindungsOptionen _bauteilAnbindungsOptionen;
      private IEnumerable<string> _preselectedHandles;

      /// <summary>
      /// Initialisiert eine neue Instanz der Klasse <see cref="ConnectComponentsFunction" />.
      /// </summary>
      /// <param name="cadEditor">der CAD-Editor</param>
      /// <param name="userDataRepository">das Datenspeicher</param>
      /// <param name="activeGewerkId">Id des aktuellen Gewerks</param>
      /// <param name="activeLayer">der aktuelle Layer</param>
      /// <param name="messageCollection">die Nachrichtensammlung</param>
      public ConnectComponentsFunction(
         ICadEditor cadEditor, IUserDataRepository userDataRepository, GewerkId activeGewerkId, LogicalLayer activeLayer, IMessageCollection messageCollection)
         : base(cadEditor, activeGewerkId, activeLayer, messageCollection)
      {
         _userDataRepository = userDataRepository;
      }

      /// <summary>
      /// This is null until InitOptions has run.
      /// </summary>
      protected override BauteilAnbindungsOptionen BauteilAnbindungsOptionen => _bauteilAnbindungsOptionen;

      /// <summary>
      /// ExecuteIntern uses these handles only when at least one of them is non-empty.
      /// </summary>
      public void SetPreselection(IEnumerable<string> preselectedHandles)
      {
         _preselectedHandles = preselectedHandles;
      }

      public override void InitOptions()
      {
         _bauteilAnbindungsOptionen = _userDataRepository.LoadObject<BauteilAnbindungsOptionen>();
         LazyOptions = _bauteilAnbindungsOptionen;
      }

      protected override DrawingFunctionReturnValue ExecuteIntern()
      {
         CadHandleCollection handles;
         // With a usable preselection the user picks just one more object, which is merged with
         // the preselected handles and de-duplicated. Cancelling that pick, or picking nothing,
         // cancels the whole function. Without a preselection the user selects all objects freely.
         if (_preselectedHandles != null && _preselectedHandles.Any(ph => !string.IsNullOrEmpty(ph)))
         {
            var selectionResult = CadEditor.UserActions
               .StartPickBoxSelection("Leitung wählen");

            if (string.IsNullOrEmpty(selectionResult?.SelectionHandle))
            {
               return DrawingFunctionReturnValue.Cancel;
            }

            var allHandles = new[] { selectionResult.SelectionHandle }
               .Concat(_preselectedHandles)
               .Distinct()
               .ToArray();

            handles = new CadHandleCollection(Drawing)
                {
                    allHandles.Select(h => new CadHandle(h))
                };
         }
         else
         {
            handles = CadEditor.UserActions
                .StartMultipleSelection("Anzubindende Objekte wählen");
         }

         var cadEntityRepository = CadEditor.Drawing.GetEntityRepository();
         var entities = cadEntityRepository
            .GetEntities(handles.Select(h => h.ToString()))
            .ToArray();
         var rohrnetzEntities = entities.OfType<RohrnetzEntity>().ToArray();
         var gewerkLayers = LogicalLayers.Instance
            .GetGewerkSpecificLayers(ActiveGewerkId, false)
            .ToArray();
         var gewerkPipeLayerNames = gewerkLayers
            .Where(l => l.IsPipeLayer)
            .Select(l => l.CadLayerID)
            .ToHashSet();
         // Pipe segments on other trades' layers are dropped here and so are never connected.
         var pipeEntities = entities
            .OfType<RohrsegmentEntity>()
            .Where(e => gewerkPipeLayerNames.Contains(e.GetCadObject().LayerID));

         // Converts centimetres to metres, so 150 cm becomes 1.5.
         var anbindungMaxAbstand = _bauteilAnbindungsOptionen.MaxDistanceInCm / 100d;

         VerbindeBauteile(rohrnetzEntities, pipeEntities, anbindungMaxAbstand, false);

         CadEditor.Redraw();
         _userDataRepository.SaveObject(Options);

         return DrawingFunctionReturnValue.Success;
      }
   }
}
