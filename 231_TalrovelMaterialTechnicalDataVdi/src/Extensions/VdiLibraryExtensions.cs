/*
 * Extension helpers that turn raw text fields of VDI 3805 records into typed values.
 */
using System;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt29.Records;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Extensions
{
  public static class VdiLibraryExtensions
  {
    public static EinzelwiderstandsKurzzeichen GetEinzelwiderstandsKurzzeichen(
      this AbmessungsbezogeneFormstückAnschlussdaten abmessungsbezogeneFormstückAnschlussdaten)
    {
      // Throws ArgumentException when the short code names no member of
      // EinzelwiderstandsKurzzeichen.
      var einzelwiderstandsKurzzeichen =
        (EinzelwiderstandsKurzzeichen) Enum.Parse(
          typeof(EinzelwiderstandsKurzzeichen),
          abmessungsbezogeneFormstückAnschlussdaten.Kurzzeichen);

      return einzelwiderstandsKurzzeichen;
    }

    public static DateTime GetRevisionsDatum(this Vorlaufdatensatz vorlaufdatensatz)
    {
      // Reads the revision date as eight digits: four for the year, two for the month and two for
      // the day. A shorter string, non-digits or an impossible date throw.
      var result = new DateTime(
        int.Parse(vorlaufdatensatz.RevisionsdatumDerDatei.Substring(0, 4)),
        int.Parse(vorlaufdatensatz.RevisionsdatumDerDatei.Substring(4, 2)),
        int.Parse(vorlaufdatensatz.RevisionsdatumDerDatei.Substring(6, 2)));

      return result;
    }
  }
}
