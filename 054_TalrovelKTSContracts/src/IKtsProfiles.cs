/*
 * Declares a lookup of an Interval by building type name.
 */
namespace Talrovel.KTS.Contracts
{
    public interface IKtsProfiles
    {
      Interval GetInterval(string gebäudeTypName);
    }
}
