using System.Xml.Serialization;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable {
	
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://talrovel.net/FlushingTable.xsd")]
	public enum terminationCondition {
		
		/// <remarks/>
		FullyFlushed,
		
		/// <remarks/>
		Time,
		
		/// <remarks/>
		Temperature,
	}
}
