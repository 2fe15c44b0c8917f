using System.Xml.Serialization;

namespace Talrovel.Api.HeatingSurfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://talrovel.net/HeatingSurfaces.xsd")]
    public class panelHeating : heatingSurface {
        
        private double heatingCircuitLengthField;
        
        private double innerDiameterField;
        
        private double preasureLossField;
        
        private int divisionStayZoneField;
        
        private int divisionBorderZoneField;

        private double areaStayZoneField;

        private bool areaStayZoneFieldSpecified;

        private double areaBorderZoneField;

        private bool areaBorderZoneFieldSpecified;

        public double heatingCircuitLength {
            get {
                return this.heatingCircuitLengthField;
            }
            set {
                this.heatingCircuitLengthField = value;
            }
        }
        
        public double innerDiameter {
            get {
                return this.innerDiameterField;
            }
            set {
                this.innerDiameterField = value;
            }
        }
        
        public double preasureLoss {
            get {
                return this.preasureLossField;
            }
            set {
                this.preasureLossField = value;
            }
        }
        
        public int divisionStayZone {
            get {
                return this.divisionStayZoneField;
            }
            set {
                this.divisionStayZoneField = value;
            }
        }
        
        public int divisionBorderZone {
            get {
                return this.divisionBorderZoneField;
            }
            set {
                this.divisionBorderZoneField = value;
            }
        }
        
        public double areaStayZone {
            get {
                return this.areaStayZoneField;
            }
            set {
                this.areaStayZoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool areaStayZoneSpecified {
            get {
                return this.areaStayZoneFieldSpecified;
            }
            set {
                this.areaStayZoneFieldSpecified = value;
            }
        }
        
        public double areaBorderZone {
            get {
                return this.areaBorderZoneField;
            }
            set {
                this.areaBorderZoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool areaBorderZoneSpecified {
            get {
                return this.areaBorderZoneFieldSpecified;
            }
            set {
                this.areaBorderZoneFieldSpecified = value;
            }
        }
    }
}
