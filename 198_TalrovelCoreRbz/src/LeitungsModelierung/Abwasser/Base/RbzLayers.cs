namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{
    /// <summary>
    /// CAD layer names of the wastewater pipes that the room strategies model (see Layermodel.xml of the pipework entity model).
    /// </summary>
    public static class RbzLayers
    {
        public const string Dend_Sw = "DEND_SW";
        public const string Dend_Ft = "DEND_FT";
        public const string Dend_Lt = "DEND_LT";
    }
}
