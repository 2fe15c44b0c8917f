/*
 * Opens an editor for building and floor data and writes the accepted values back into the
 * drawing. The floor frames are first checked: there must be at least one, and no floor number may
 * appear twice. The dialog works on a mapped copy of the building data, so cancelling leaves
 * _buildingData unchanged. After OK, each floor's old and new Z bounds are captured before its
 * values are overwritten. The drawing is updated per floor, then the pipes are stretched or
 * trimmed in one call. Once the DrawnBuilding is disposed, the plan floors are regenerated from
 * the updated building data.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using AutoMapper;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.Pipework.Drawing.Ui.Dialogs.Building;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.Services;
using Talrovel.Core.EntityModel.Pipework.Services.EtagenGenerator;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class EditBuildingDataFunction : DrawingFunction
    {
        /// <summary>
        /// Changed in place, but only after the dialog returns OK. Later, UpdateSchnitte reads it.
        /// </summary>
        private readonly BuildingData _buildingData;

        /// <summary>
        /// Initializes a new instance of the <see cref="EditBuildingDataFunction"/> class.
        /// </summary>
        /// <param name="cadEditor">The cad editor.</param>
        /// <param name="buildingData">Gebäudedaten</param>
        public EditBuildingDataFunction(ICadEditor cadEditor, BuildingData buildingData) : base(cadEditor)
        {
            _buildingData = buildingData;
        }

        /// <summary>
        /// Builds a new AutoMapper configuration on every call and maps T onto a new T. It is used
        /// so the dialog edits a copy.
        /// </summary>
        private T CreateClone<T>(T obj)
        {
            // Shallow Copy - nur primitive Types werden kopiert
            var config = new MapperConfiguration(cfg => cfg.CreateMap<T, T>());
            var mapper = config.CreateMapper();
            return mapper.Map<T, T>(obj);
        }

        /// <summary>
        /// Führt eine Funktion aus.
        /// </summary>
        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            // Everything that touches the DrawnBuilding happens inside this block. UpdateSchnitte
            // runs only after it has been disposed.
            using (var building = new DrawnBuilding(Drawing))
            {
                // A drawing without any floor frames stops the command with a user-facing
                // exception.
                if (!building.EtagenEntities.Any())
                    throw new InvalidUserOperationException("Die Gebäudedaten können nicht bearbeitet werden, da die Zeichnung keine Etagendaten enthält.");

                // Any floor number used more than once stops the command. This keeps the later
                // GetEtage lookup by FloorNr unambiguous.
                var duplicatedFloors = building.EtagenEntities.GroupBy(e => e.FloorNr).Where(gr=>gr.Count()>1);
                if (duplicatedFloors.Any())
                {
                    throw new InvalidUserOperationException("Die Gebäudedaten können nicht bearbeitet werden, da die Zeichnung Etagenrahmen mit mehrfach vergebenen Etagennummern enthält. Bitte erfassen Sie die Zeichnung, dann werden detaillierte Meldungen ausgegeben.");
                }

                // Cloning: Ggf. keine Änderung vornehmen, da erst im OK das Stretch durchgeführt wird
                var gebaeudeEditorViewModel = new GebäudeEditorViewModel(building.Etagen, CreateClone(_buildingData));
                // A false or null dialog result returns Cancel, before anything in the drawing or
                // in _buildingData has been changed.
                var dialog = new GebäudeEditorDialog(gebaeudeEditorViewModel);
                if (!(dialog.ShowDialog() ?? false))
                {
                    return DrawingFunctionReturnValue.Cancel;
                }

                var stretchOperations = new List<StretchOrTrimZPipesInfo>();

                // The reference floor number and its finished-floor height are taken from the
                // dialog.
                _buildingData.BezugsGeschossnummer = gebaeudeEditorViewModel.SelectedEtagenViewModel.Etage.FloorNr;
                _buildingData.BezugsHoeheFussbodenOberkante = gebaeudeEditorViewModel.BezugsHoeheFussbodenOberkante;

                foreach (var originalEtage in building.EtagenEntities)
                {
                    var changedEtage = gebaeudeEditorViewModel.GetEtage(originalEtage.FloorNr);

                    // The old and new bounds are taken before the fields below are overwritten;
                    // reversing the order would make both pairs identical. For example, height 3.0
                    // with floor build-up 0.1 gives an old range of -0.1 to 2.9. A changed height
                    // of 3.2 with build-up 0.15 gives a new range of -0.15 to 3.05.
                    var stretchz = new StretchOrTrimZPipesInfo(originalEtage.FloorNr,
                                                                -originalEtage.FussbodenAufbau,
                                                                originalEtage.Hoehe - originalEtage.FussbodenAufbau,
                                                                -changedEtage.FussbodenAufbau,
                                                                changedEtage.Hoehe - changedEtage.FussbodenAufbau);

                    originalEtage.Beschreibung = changedEtage.Beschreibung;
                    originalEtage.Bezeichnung = changedEtage.Bezeichnung;
                    originalEtage.DeckenStaerke = changedEtage.DeckenStaerke;
                    originalEtage.Hoehe = changedEtage.Hoehe;
                    originalEtage.FussbodenAufbau = changedEtage.FussbodenAufbau;
                    // Redraws this floor frame with the values just copied over.
                    originalEtage.UpdateDrawing();

                    stretchOperations.Add(stretchz);
                }

                // All floors are passed in a single call, after every frame has been updated.
                new StretchOrTrimZPipesService(Drawing, null).Execute(stretchOperations.ToArray());
                Drawing.OnDrawingChanged();
            }

            // Regenerates the plan floors from _buildingData, which now holds the reference floor
            // values from the dialog.
            UpdateSchnitte();

            return DrawingFunctionReturnValue.Success;
        }

        private void UpdateSchnitte()
        {
            var etagenGeneratorService = new EtagenGeneratorService();
            etagenGeneratorService.ErstellePlanEtagen(Drawing, _buildingData);
        }
    }
}
