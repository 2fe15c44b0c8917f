namespace Talrovel.Core.EntityModel.Pipework.Entities {
  using System;

  /// <summary>
  /// Specifies the key information to serialize the property value in the technical data collection
  /// </summary>
  public class TechnicalDataSerializationAttribute : Attribute {
    /// <summary>
    /// Key the property value is stored under in the technical data collection.
    /// </summary>
    public string ID { get; private set; }

    /// <summary>
    /// Composite format applied to the value. The default "{0}" writes the value unchanged.
    /// </summary>
    public string FormatString { get; private set; }

    /// <summary>
    /// Specifies the key information to serialize the property value in the technical data collection
    /// </summary>
    /// <param name="id">ID</param>
    /// <param name="formatString">Specifies the format string, to be applied to the property value.</param>
    public TechnicalDataSerializationAttribute(string id, string formatString = "{0}") {
      this.ID = id;
      this.FormatString = formatString;
    }
  }
}
