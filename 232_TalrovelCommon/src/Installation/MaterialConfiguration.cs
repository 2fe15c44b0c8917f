namespace Talrovel.Common.Installation
{
  /// <summary>
  /// A material configuration: the derivative and the options set (manufacturer options id) used with it.
  /// </summary>
  public class MaterialConfiguration
  {
    public MaterialConfiguration(Derivat derivat, string optionsId)
    {
      Derivat = derivat;
      OptionsId = optionsId;
    }

    public Derivat Derivat { get; }

    public string OptionsId { get; }

    /// <summary>Name of the configuration folder, e.g. "DE-N-talrovel".</summary>
    public string Id => Derivat.Id + "-" + OptionsId;

    public override string ToString() => Id;
  }
}
