/*
 * Units for DruckConverter and DruckVerlustConverter; Bar, the first member, is the default.
 */
namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public enum DruckEinheit
    {
        Bar,
        HPa,
        Pa
    }
}
