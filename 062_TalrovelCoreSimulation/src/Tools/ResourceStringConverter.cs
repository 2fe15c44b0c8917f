/*
 * Turns literal backslash-t and backslash-n sequences into real tab and newline characters.
 */
namespace Talrovel.Core.Simulation.Tools
{
    public class ResourceStringConverter
    {
        public static string Convert(string rstr)
        {
            return rstr.Replace("\\t", "\t").Replace("\\n", "\n");
        }
    }
}
