using System.Xml.Serialization;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable {
	
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://talrovel.net/FlushingTable.xsd")]
	public class simulationParams {
		
		private double targetWaterChangeFactorField;
		
		private bool flushCirculationPipesField;
		
		private bool ignoreDmbField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public double TargetWaterChangeFactor {
			get {
				return this.targetWaterChangeFactorField;
			}
			set {
				this.targetWaterChangeFactorField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool FlushCirculationPipes {
			get {
				return this.flushCirculationPipesField;
			}
			set {
				this.flushCirculationPipesField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool IgnoreDmb {
			get {
				return this.ignoreDmbField;
			}
			set {
				this.ignoreDmbField = value;
			}
		}
	}
}
