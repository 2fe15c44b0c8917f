using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable {
	
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://talrovel.net/FlushingTable.xsd")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="https://talrovel.net/FlushingTable.xsd", IsNullable=false)]
	public class flushingTable {
		
		private simulationParams simulationParamsField;
		
		private object[] itemsField;
		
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
		[System.Xml.Serialization.XmlElementAttribute("Sequence", typeof(flushingSequence))]
		[System.Xml.Serialization.XmlElementAttribute("StagnationTime", typeof(stagnationTime))]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
		public object[] Items {
			get {
				return this.itemsField;
			}
			set {
				this.itemsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ItemsChoiceType[] ItemsElementName;
	}
}
