/*
 * Holds no data: its only member is an empty public constructor.
 */
namespace Talrovel.Core.Schemagenerator
{
    public class TrashData
    {
        public TrashData()
        {

        }
    }
}
