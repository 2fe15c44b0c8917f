/*
 * Holds one part's labelling state: the Beschriften mode, an optional settings object and the
 * label's offset from the part. The offset is kept as a Teigha Vector3d, which is not written to
 * XML, and is serialized through a plain double array instead.
 */
using Talrovel.Core.EntityModel.Enities;
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Beschriftung
{
    [Serializable]
    public class BeschriftungsProvider
    {
        [ReadOnly(true)]
        [Description("Gibt an, ob dieses Bauteil beschriftet werden soll. ")]
        public Beschriften Beschriften { get; set; }

        [XmlIgnore]
        [Browsable(false)]
        public CadEntity BeschrifteteEntity { get; set; } // muss ich in der env setzen !

        [ReadOnly(true)]
        [XmlIgnore]
        public Vector3d RelativePosition { get; set; }

        [Browsable(false)] // wird nur zum Serialisieren benötigt, kann aber in Umbennenungs-Klasse auch gesehen werden
        public double[] RelativePositionAsArray
        {
            // XML writes and reads this array in place of RelativePosition. The setter rebuilds
            // the vector from the array it is given.
            get => RelativePosition.ToArray();
            set => RelativePosition = new Vector3d(value);
        }

        [ReadOnly(true)]
        [DisplayName("Einstellungen")]
        [TypeConverter(typeof(ExpandableObjectConverter))] // nested settings are expanded to see all props
        public BeschriftungsSetting Settings { get; set; }

        public BeschriftungsProvider()
        {
            ResetToDefault();
        }
        /// <summary>
        /// The constructor also runs this, so a new provider has mode Auto, zero offset and null
        /// Settings. Callers must handle null Settings until one is assigned.
        /// </summary>
        public void ResetToDefault()
        {
            Beschriften = Beschriften.Auto;
            Settings = null;
            RelativePosition = new Vector3d();
        }

        public override string ToString()
        {
            return Beschriften.ToString();
        }
    }
}
