/*
 * StartUp always reads true, and assigning it has no effect.
 */
namespace vdScrollableControl
{
    public static class Dump
    {
        public static bool StartUp
        {
            get { return true; }
            set
            {
                //no op
            }
        }
    }
}
