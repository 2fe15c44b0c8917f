/*
 * Holds the length-measurement flag as a data contract, set to true both on construction and
 * before deserialization.
 */
using System.Runtime.Serialization;

namespace Talrovel.Studio.Hydraulic.Cad.Commands;

[DataContract]
public class MeasureLengthOptions
{
    [DataMember]
    public bool NurInZeichnungsebeneMessen { get; set; }

    public MeasureLengthOptions()
    {
        InitValues();
    }

    /// <summary>
    /// DataContract deserialization does not run constructors, so this hook sets the default when a
    /// stored object lacks the member.
    /// </summary>
    [OnDeserializing]
    private void OnDeserializing(StreamingContext context)
    {
        InitValues();
    }

    private void InitValues()
    {
        NurInZeichnungsebeneMessen = true;
    }
}
