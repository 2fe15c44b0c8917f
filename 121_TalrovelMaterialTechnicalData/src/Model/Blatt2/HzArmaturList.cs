/*
 * Defines a list of heating fittings that also records the kind and type of the fittings it
 * groups. The HzArmaturenDaten system uses one list for each fitting category.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt2
{
    using System.Collections.Generic;

    // ReSharper disable once TypeParameterCanBeVariant
    public class HzArmaturList<THzArmaturDaten> : List<THzArmaturDaten>
        where THzArmaturDaten : HzArmaturDaten
    {
        public VDI3805.Blatt02.ArmaturenArt ArmaturenArt { get; set; }
        public VDI3805.Blatt02.ArmaturenType ArmaturenType { get; set; }
    }
}
