/*
 * Callback signature that receives the edited rooms as a sequence of RbzRoomInfo.
 */
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Pipework.Drawing.Ui
{
    public delegate void RoomsEditedHandler(IEnumerable<RbzRoomInfo> rooms);
}
