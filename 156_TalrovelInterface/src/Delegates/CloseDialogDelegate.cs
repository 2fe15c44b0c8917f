/*
 * COM-hidden callback signature taking a module ID and a DpniDialog value.
 */
using System.Runtime.InteropServices;
using Talrovel.Interface.DPNI;


namespace Talrovel.Interface.Delegates
{
    [ComVisible(false)]
    public delegate void CloseDialogDelegate(int modulID, DpniDialog dialogName);
}
