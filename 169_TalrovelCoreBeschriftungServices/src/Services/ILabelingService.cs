/*
 * Contract for labeling a drawing: LabelDrawing labels given entities using a data provider and
 * template, reports through ProgressChanged and returns a bool. RemoveLabeling and ResetLabeling
 * act on existing labels of given entities.
 */
using Talrovel.Common.Services.Contracts.Progress;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Beschriftung;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Labeling.Data;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Beschriftung.Services.Services
{
    public interface ILabelingService
    {
        event EventHandler<ProgressEventArgs> ProgressChanged;
        bool LabelDrawing(ILabelingDataProvider labelingDataProvider, IDrawing cadDocument,
            IEnumerable<IBeschriftbareEntity> zubeschriftendeEntities, ILabelingTemplate labelingTemplate,
            bool beschriftungAnpassen);

        void RemoveLabeling(IDrawing cadDocument, IEnumerable<CadEntity> zulöschendeEntities);

        void ResetLabeling(IDrawing cadDocument, IEnumerable<IBeschriftbareEntity> entitiesToReset = null);
    }
}
