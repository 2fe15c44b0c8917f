namespace Talrovel.TelerikUtils.Dashboard
{
    /// <summary>
    /// The state a dashboard tile shows (the simulation dashboards of parts 146 and 288).
    /// </summary>
    public enum DashboardButtonStatus
    {
        Standard,
        Finished,
        Attention,
        Warning,
        Greyed,
        NotAvailable
    }
}
