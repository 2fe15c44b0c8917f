/*
 * Starts the scheme generator for one trade and draws its result into the current drawing, which
 * must be empty. ExecuteInternal runs its steps in a fixed order: the emptiness check, the
 * generator run, conversion of the generated pipe data into drawing entities, insertion of room
 * entities, limit and grid adjustment, crossing replacement and a final zoom. Crossing replacement
 * reads pipe segments back out of the drawing, so it has to run after the conversion steps. If the
 * check refuses or the generator returns null, the function returns Cancel before anything is
 * drawn.
 */
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.ExtensionMethods;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Services;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;
using Talrovel.Core.Schemagenerator;
using Talrovel.Core.Schemagenerator.UniversalPipework.PipeWork;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using System;
using Talrovel.Core.Rbz.Converter;
using System.Linq;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class StartSchemegeneratorFunction : DrawingFunction
    {
        private readonly GewerkId _gewerkId;
        private readonly KreuzungsRohreErmittlungsRegel _kreuzungsRohreErmittlungsRegel;
        private readonly KreuzungsPunktErsetzungsService _kreuzungsPunktErsetzungsService;
        private readonly bool _dinMode;

        public StartSchemegeneratorFunction(ICadEditor cadEditor, GewerkId gewerkId, KreuzungsRohreErmittlungsRegel kreuzungsRohreErmittlungsRegel, KreuzungsPunktErsetzungsService kreuzungsPunktErsetzungsService, bool dinMode) : base(cadEditor)
        {
            _gewerkId = gewerkId;
            _kreuzungsRohreErmittlungsRegel = kreuzungsRohreErmittlungsRegel;
            _kreuzungsPunktErsetzungsService = kreuzungsPunktErsetzungsService;
            _dinMode = dinMode;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            //Prüfe, ob Zeichung eine leere Zeichnung ist 
            if(!PrüfeAufLeereZeichung())
                return DrawingFunctionReturnValue.Cancel;

            // The trade id is passed as its integer value. A null document means there is nothing
            // to draw, so the function cancels.
            var upwDocument = SchemageneratorManager.Execute((int) _gewerkId);

            if(upwDocument == null)
                return DrawingFunctionReturnValue.Cancel;

            var pipeData = new DpniPipeData(_gewerkId.ToString(), upwDocument);

            new EntityDataToPipeDataConverter(CadEditor, Drawing.DrawingInfo.DrawingType, pipeData, ComponentRepository.DefaultInstance, _dinMode).ConvertPipeDataToDrawing();

            new SgUpwDocumentConverter().InsertRbzRoomEntities(upwDocument, CadEditor.Drawing);

            CadEditor.AdjustLimits();
            CadEditor.AdjustGrid(0.05);
            ErsetzeKreuzungen(_gewerkId);

            //ZoomAll
            CadEditor.ZoomAll();

            return DrawingFunctionReturnValue.Success;
        }

        private void ErsetzeKreuzungen(GewerkId gewerkId)
        {
            // The AW trade gets no crossing replacement.
            if(gewerkId == GewerkId.AW)
                return;

            // Both queries are turned into arrays before any replacement. The loop therefore works
            // on a fixed set while ReplaceCrossingPoint changes the drawing, and the Any check
            // below does not run the detection again.
            var allRohrsegmentEntities = Drawing.GetAllEntitiesFromGewerk(gewerkId).OfType<RohrsegmentEntity>().ToArray();
            var kreuzungsRohrsegmente = _kreuzungsRohreErmittlungsRegel.ErmittleKreuzungsPunkteAb4Rohre(allRohrsegmentEntities).ToArray();

            foreach(var kreuzungsPunkt in kreuzungsRohrsegmente)
                _kreuzungsPunktErsetzungsService.ReplaceCrossingPoint(Drawing, kreuzungsPunkt.KreuzungsRohrSegmentEntities.Select(p => p.RohrsegmentEntity));

            // The editor redraws only when at least one crossing was replaced.
            if(kreuzungsRohrsegmente.Any())
                CadEditor.Redraw();
        }

        private bool PrüfeAufLeereZeichung()
        {
            // No criteria are added to this filter, so any object in the drawing counts as
            // content. The count shown in the message comes from a second enumeration of the same
            // result.
            var filter = Drawing.CreateFilter();
            var cadObjects = Drawing.CadObjects.GetCadObjects(filter);
            if(cadObjects.Any())
            {
                string message = $"Der Schemagenerator kann nicht gestartet werden, weil die aktuelle Zeichnung bereits {cadObjects.Count()} Zeichnungsobjekte enthält." +
                                $" Bitte fügen Sie dem Projekt ein neues leeres Zeichnungsdokument hinzu oder löschen Sie alle Zeichnungsobjekte in der aktuellen Zeichnung.";
                new MessageBox().Show(message,"Schemagenerator starten", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Warning, TalrovelMessageBoxResult.OK);
                return false;
            }
            return true;
        }
    }
}
