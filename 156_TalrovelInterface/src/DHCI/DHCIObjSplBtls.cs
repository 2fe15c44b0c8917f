/*
 * A DHCIObjsBase collection of IDHCIObjSplBtl items that adds no members of its own.
 */
using System.Xml.XPath;

namespace Talrovel.Interface.DHCI
{
	internal class DHCIObjSplBtls : DHCIObjsBase<  IDHCIObjSplBtl  >, IDHCIObjSplBtls
	{
	};
}
