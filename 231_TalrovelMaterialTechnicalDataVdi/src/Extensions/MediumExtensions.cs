/*
 * Extension predicates that sort a Medium into supply or return and into heating or chilled water,
 * each by plain equality tests, so any value not listed yields false.
 */
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Extensions
{
  internal static class MediumExtensions
  {
    public static bool IstVorlaufMedium(this Medium medium)
    {
      return medium == Medium.HeizwasserVorlauf || medium == Medium.KaltwasserVorlauf;
    }

    public static bool IstRücklaufMedium(this Medium medium)
    {
      return medium == Medium.HeizwasserRücklauf || medium == Medium.KaltwasserRücklauf;
    }

    public static bool IstHeizungsMedium(this Medium medium)
    {
      // HeizwasserGemischt counts as heating yet is neither supply nor return.
      return medium == Medium.HeizwasserVorlauf || medium == Medium.HeizwasserRücklauf ||
             medium == Medium.HeizwasserGemischt;
    }

    public static bool IstKälteMedium(this Medium medium)
    {
      return medium == Medium.KaltwasserVorlauf || medium == Medium.KaltwasserRücklauf;
    }
  }
}
