/*
 * Wraps the fixture pattern id as a string; the setter is internal.
 */
namespace Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model
{
    [System.Serializable]
    public class AusstattungsMusterId
    {
        public string Value { get; internal set; }

        public AusstattungsMusterId(string id)
        {
            Value = id;
        }
    }
}
