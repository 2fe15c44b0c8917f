namespace Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Thermodynamik
{
  using Talrovel.Common.Domaintypes.Thermodynamik;

  /// <summary>
  /// Specialised serializer for the specific heat capacity domain type
  /// </summary>
  internal class SpezifischeWärmekapazitätTypeSerializer : DomainTypeSerializer<SpezifischeWärmekapazität>
  {
    /// <summary>
    /// Creates a domain type from the specified value
    /// </summary>
    /// <param name="value">The value</param>
    /// <returns>The domain type</returns>
    protected override object CreateDomainType(double value)
    {
      return SpezifischeWärmekapazität.FromJouleProKgUndKelvin(value);
    }

    /// <summary>
    /// Returns the double value of the domain type
    /// </summary>
    /// <param name="domainType">The domain type</param>
    /// <returns>The double value</returns>
    protected override double GetDomainTypeValue(object domainType)
    {
      return ((SpezifischeWärmekapazität)domainType).WattSecProKgUndKelvin;
    }
  }
}
