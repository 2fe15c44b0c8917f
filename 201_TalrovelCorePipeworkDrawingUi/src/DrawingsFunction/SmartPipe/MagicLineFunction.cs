/*
 * Draws pipe lines one after another on the active pipe layer until the user cancels. Each pass of
 * the loop in ExecuteIntern runs in its own CadTransaction. A line read through
 * TryGetUserInputLine is joined to the previously drawn line by TryFasen, which receives both
 * lines by reference and may return a connecting curve. The new line is then added and remembered
 * for the next pass. InitOptions wraps the stored MagicLineOptions in a MagicLineViewModel and, in
 * plan drawings only, calls HöhenlageChanged whenever Level changes. Cancelling saves those
 * options.
 */
using System.ComponentModel;
using System.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Gewerkübergreifend;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.SmartPipe
{
   public class MagicLineFunction : SmartPipeFunction
   {
      private CadLine _lastCadLine;

      public MagicLineFunction(ICadEditor cadEditor, GewerkId activeGewerkId, LogicalLayer activeLayer, IUserDataRepository userDataRepository, Levels levels, IMessageCollection messageCollection) : base(cadEditor, activeGewerkId, activeLayer, userDataRepository, levels, messageCollection)
      {
         IgnoreAutoUndo = true;
      }

      /// <summary>
      /// Null when Options is not a MagicLineViewModel.
      /// </summary>
      private MagicLineOptions MagicLineOptions => (Options as MagicLineViewModel)?.Options;

      public override void InitOptions()
      {
         var options = new MagicLineViewModel(
            UserDataRepository.LoadObject<MagicLineOptions>(),
            Levels,
            CadEditor.Drawing.DrawingInfo.DrawingType == DrawingType.schema);

         LazyOptions = options;

         if (Drawing.DrawingInfo.DrawingType == DrawingType.plan)
         {
            options.PropertyChanged += MagicLineViewModel_PropertyChanged;
         }
      }
      private void MagicLineViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         if (e.PropertyName == nameof(MagicLineViewModel.Level))
         {
            HöhenlageChanged();
         }
      }

      protected override DrawingFunctionReturnValue ExecuteIntern()
      {
         var layers = LogicalLayers.Instance
            .GetGewerkSpecificLayers(ActiveGewerkId, false)
            .ToArray();
         var gewerkPipeLayerNames = layers
            .Where(l => l.IsPipeLayer)
            .Select(l => l.CadLayerID)
            .ToHashSet();

         while (true)
         {
            using (var transaction = new CadTransaction(Drawing))
            {
               var inputLine = TryGetUserInputLine(gewerkPipeLayerNames, 10);
               if (inputLine.CancelInput)
               {
                  UserDataRepository.SaveObject(MagicLineOptions);

                  transaction.CommitTransaction();
                  return DrawingFunctionReturnValue.Success;
               }

               var cadLine = inputLine.CadLine;
               if (cadLine == null)
               {
                  // A pass without a line commits nothing and leaves _lastCadLine unchanged, so
                  // the next line is still joined to the last one drawn.
                  continue;
               }

               // When a curve comes back, _lastCadLine, passed by reference, is written back with
               // Update before the curve is added.
               var curve = TryFasen(ref _lastCadLine, ref cadLine);
               if (curve != null)
               {
                  Drawing.CadObjects.Update(_lastCadLine);
                  Drawing.CadObjects.Add(curve);
               }

               cadLine.LayerID = ActivePipeLayer;
               Drawing.CadObjects.Add(cadLine, false);


               CadEditor.Redraw();
               // The line is remembered only after it has been added, so the next pass joins to
               // it.
               _lastCadLine = cadLine;


               transaction.CommitTransaction();
            }
         }
      }
   }
}
