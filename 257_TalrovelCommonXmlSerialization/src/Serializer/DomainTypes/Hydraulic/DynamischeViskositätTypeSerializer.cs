namespace Talrovel.Common.XmlSerialization.Serializer.DomainTypes.Hydraulic
{
  using Talrovel.Common.Domaintypes.Hydraulik;

  /// <summary>
  /// Specialised serializer for the dynamic viscosity domain type
  /// </summary>
  internal class DynamischeViskositätTypeSerializer : DomainTypeSerializer<DynamischeViskosität>
  {
    /// <summary>
    /// Creates a domain type from the specified value
    /// </summary>
    /// <param name="value">The value</param>
    /// <returns>The domain type</returns>
    protected override object CreateDomainType(double value)
    {
      return new DynamischeViskosität(value);
    }

    /// <summary>
    /// Returns the double value of the domain type
    /// </summary>
    /// <param name="domainType">The domain type</param>
    /// <returns>The double value</returns>
    protected override double GetDomainTypeValue(object domainType)
    {
      return ((DynamischeViskosität)domainType).Value;
    }
  }
}
