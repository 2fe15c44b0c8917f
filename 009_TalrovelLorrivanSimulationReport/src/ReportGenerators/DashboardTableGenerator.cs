/*
 * Builds the dashboard table of a strategy result: the factory turns the result into dashboard
 * buttons, and each button becomes a record of eight fields named after its properties. A record
 * made with no button, holding null values, is passed in every case. When no result is given, it
 * is the only record.
 */
using Talrovel.Ui.Wpf.Graphics;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Ui.ViewModels;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.TelerikUtils.Dashboard;
using System.Collections.Generic;


namespace Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators
{
    internal class DashboardTableGenerator
    {
        public static Table GetDashboardTable(IStrategyResult strategyResult = null)
        {
            const string TableName = "DashboardTable";

            // A null result skips the factory entirely.
            if(strategyResult == null)
                return new Table(TableName, GetDashboardRecord());

            var dashboardButtons = DashboardItemFactory.CreateDashboardItems(strategyResult);
            var records = new List<Record>();
            foreach (var dashboardButton in dashboardButtons)
            {
                var record = GetDashboardRecord(dashboardButton);
                records.Add(record);
            }

            return new Table(TableName, GetDashboardRecord(), records);
        }

        /// <summary>
        /// nameof keeps the field names in step with the DashboardButton property names, so
        /// renaming a property also renames its field.
        /// </summary>
        private static Record GetDashboardRecord(DashboardButton dashboardButton = null)
        {
            var itemDesignationField = new Field(nameof(DashboardButton.ItemDesignation), typeof(string), dashboardButton?.ItemDesignation);
            var itemImageField = new Field(nameof(DashboardButton.ItemImage), typeof(System.Drawing.Bitmap),
                ImageHelper.ConvertBitmapImage2PngBitmapWithTransparentBackground(dashboardButton?.ItemImage));
            var textLine1Field = new Field(nameof(DashboardButton.TextLine1), typeof(string), dashboardButton?.TextLine1);
            var textLine2Field = new Field(nameof(DashboardButton.TextLine2), typeof(string), dashboardButton?.TextLine2);
            var textLine3Field = new Field(nameof(DashboardButton.TextLine3), typeof(string), dashboardButton?.TextLine3);
            var wertField = new Field(nameof(DashboardButton.ValueText), typeof(string), dashboardButton?.ValueText);
            // The status is exported in its string form; without a button the field value is null.
            var dashboardButtonStatusField = new Field(nameof(DashboardButton.DashboardButtonStatus), typeof(string), dashboardButton?.DashboardButtonStatus.ToString());
            var backgroundColorField = new Field(nameof(DashboardButton.BackgroundColor), typeof(System.Windows.Media.Color), dashboardButton?.BackgroundColor);

            return new Record(itemDesignationField, itemImageField, textLine1Field, textLine2Field, textLine3Field, wertField, dashboardButtonStatusField, backgroundColorField);
        }
    }
}
