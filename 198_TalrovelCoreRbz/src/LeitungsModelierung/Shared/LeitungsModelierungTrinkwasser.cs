namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    /// <summary>
    /// CAD layer names of the drinking-water pipes (cold and hot) that the supply strategies model.
    /// </summary>
    public static class LeitungsModelierungTrinkwasser
    {
        public const string ConstDendTw = "DEND_TW";
        public const string ConstDendTww = "DEND_TWW";
    }
}
