/*
 * XML-serializable entry that maps one manufacturer id to its VdiNames.
 */
using System;

namespace Talrovel.Core.Manufacturer.Vdi
{
    [Serializable]
    public class VdiManufacturer
    {
        public string ManufacturerId { get; set; }
        public string[] VdiNames { get; set; }
    }
}
