/*
 * Passes Windows Forms mouse-move MouseEventArgs on to the implementing parent.
 */
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    public interface I_CtrExpandedQuaderParent
    {
        void ReceiveMouseMoveFromCtrExpandedQuaderParent(MouseEventArgs e);
    }
}
