using System;
using System.Xml.Serialization;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable {
	
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://talrovel.net/FlushingTable.xsd")]
	public class stagnationTime {
		
		private System.DateTime timeSpanField;
		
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
