using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Common.Installation
{
  /// <summary>
  /// The product assortment the application runs with: the one given on the command line, else the
  /// assortment of the installed derivative, else <see cref="Talrovel.Material.Articles.Contract.Model.AssortmentId.Default"/>.
  /// </summary>
  public sealed class ApplicationAssortment
  {
    private static ApplicationAssortment _instance;

    private ApplicationAssortment(AssortmentId assortmentId)
    {
      AssortmentId = assortmentId;
    }

    public static ApplicationAssortment Instance => _instance ?? (_instance = new ApplicationAssortment(AssortmentId.Default));

    public AssortmentId AssortmentId { get; }

    public static void Init(InstallationInfo installationInfo, string commandLineAssortment)
    {
      string assortment = commandLineAssortment;
      if (string.IsNullOrEmpty(assortment) && !string.IsNullOrEmpty(installationInfo?.Installation?.Derivat))
        assortment = installationInfo.GetDerivat()?.Sortiment;
      _instance = new ApplicationAssortment(string.IsNullOrEmpty(assortment) ? AssortmentId.Default : new AssortmentId(assortment));
    }
  }
}
