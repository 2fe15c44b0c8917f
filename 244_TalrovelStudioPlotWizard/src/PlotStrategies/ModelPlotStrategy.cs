/*
 * Plots the model space onto a single sheet. BuildPlot places the area the plot needs inside the
 * paper's printable area with ConversionsForWindows.CenterTo, then hands the resulting millimetre
 * rectangle to the base class's PlotModelBorder.
 */
namespace Talrovel.Studio.PlotWizard.PlotStrategies
{
    using System.Windows;

    using Talrovel.Core.CadApi.TeighaExtensions;
    using Talrovel.Core.EntityModel.Beschriftung.Legende.Legende;

    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Render;

    using ConversionsForWindows = Talrovel.Core.CadApi.TeighaExtensions.ConversionsForWindows;

    public class ModelPlotStrategy : PlotStrategy
    {
        public ModelPlotStrategy(PlotModel plotModel, ILegendenService legendenService, Common.Services.Contracts.Configuration.IConfigurationDataRepository configurationDataRepository)
            : base(plotModel, legendenService, configurationDataRepository)
        {
        }

        /// <summary>
        /// Prints the model space for this plotModel
        /// </summary>
        public override void BuildPlot()
        {
            // Both rectangles are in millimetres, so the result can go to PlotModelBorder without
            // any scale conversion.
            var targetNeededAreaInMm = ConversionsForWindows.CenterTo(PlotModel.PaperPrintableAreaInMM, PlotModel.PaperNeededAreaInMm);
            this.PlotModelBorder(targetNeededAreaInMm);
        }
    }
}
