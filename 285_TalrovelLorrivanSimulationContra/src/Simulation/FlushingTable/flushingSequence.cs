using System.Xml.Serialization;
using System;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable {
	
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://talrovel.net/FlushingTable.xsd")]
	public class flushingSequence {
		
		private simulationParams simulationParamsField;
		
		private string[] endPointIdField;
		
		private int[] openAValveSectionsField;
		
		private terminationCondition terminationConditionField;
		
		private System.DateTime timeSpanField;
		
		/// <remarks/>
		public simulationParams simulationParams {
			get {
				return this.simulationParamsField;
			}
			set {
				this.simulationParamsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("EndPointId")]
		public string[] EndPointId {
			get {
				return this.endPointIdField;
			}
			set {
				this.endPointIdField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("OpenAValveSections")]
		public int[] OpenAValveSections {
			get {
				return this.openAValveSectionsField;
			}
			set {
				this.openAValveSectionsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public terminationCondition TerminationCondition {
			get {
				return this.terminationConditionField;
			}
			set {
				this.terminationConditionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="time")]
		public System.DateTime TimeSpan {
			get {
				return this.timeSpanField;
			}
			set {
				this.timeSpanField = value;
			}
		}
	}
}
