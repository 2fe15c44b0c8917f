using System.Xml.Serialization;

namespace Talrovel.Utils.FacetedSearch.Persistance
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute ("System.Xml", "4.6.81.0")]
	[System.SerializableAttribute ()]
	[System.Xml.Serialization.XmlRootAttribute (Namespace = "", IsNullable = false)]
	public enum order {
		Hitlist,
		
		Value,
	}
}
