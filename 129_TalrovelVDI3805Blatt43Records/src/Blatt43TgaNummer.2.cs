/*
 * Defines the sheet 43 variant of the TGA number record by deriving from the sheet 01 TgaNummer
 * type and tagging it with VdiRecord metadata for record 800. It adds four properties whose
 * getters always return null and which are hidden from property browsers.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Types;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Tables;
using Talrovel.VDI3805.Extensions;

using ND = Talrovel.VDI3805.Blatt43;
using D = Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Blatt43.Records
{
    [VdiRecord(43, "800", "TGA-Nummer (800)", @"110", true, false)]
    public class Blatt43TgaNummer : D.TgaNummer
    {
        /// <summary>
        /// The index getter returns null on every read, so callers must treat it as having no
        /// value.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int? MembranDruckausdehnungsgefäße_Index { get { return null; } }
        
        [System.ComponentModel.Browsable(false)]
        public int? Druckhaltestationen_Index { get { return null; } }
        
        /// <summary>
        /// Like the index properties, this reference always returns null; code reading it must
        /// handle null.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public MembranDruckausdehnungsgefäße MembranDruckausdehnungsgefäße { get { return null; } }
        
        [System.ComponentModel.Browsable(false)]
        public Druckhaltestationen Druckhaltestationen { get { return null; } }
    }
}
