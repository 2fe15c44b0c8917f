namespace Talrovel.Printing.Contracts
{
    public abstract partial class ReportModel
    {
        /// <summary>
        /// The master report this report is printed in, set by whoever composes the master report
        /// (the parts-list print service renames the master's cover sheet through it).
        /// </summary>
        public ReportModel MasterReportModel { get; set; }
    }
}
