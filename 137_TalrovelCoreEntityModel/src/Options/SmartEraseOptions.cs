
/*
 * Erase option holding one flag, which is true on construction.
 */
namespace Talrovel.Core.EntityModel.Options
{
    public class SmartEraseOptions
    {
        public bool SchliesseLeitungsLücken { get; set; }
        public SmartEraseOptions()
        {
            SchliesseLeitungsLücken = true;
        }
    }
}
