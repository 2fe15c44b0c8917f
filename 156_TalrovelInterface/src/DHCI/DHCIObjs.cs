/*
 * A non-generic list of any exchanged objects, which uses the base list's serialization.
 */
using System.Runtime.InteropServices;

namespace Talrovel.Interface.DHCI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    internal class DHCIObjs : DHCIObjsBase<IDHCIObj>, IDHCIObjs
    { }
}
