namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    /// <summary>
    /// Names of the numbered connections of a component.
    /// </summary>
    internal static class Ports
    {
        public const string No1 = "No1";
        public const string No2 = "No2";
    }
}
