namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
  using Talrovel.Common.Domaintypes;
  using System;

  #region Using Directives

  #endregion Using Directives

  /// <summary>
  /// Volumenstromberechnungsoptionen
  /// </summary>
  [Serializable]
  public class VolumenstromBerechnungsOptionen
  {
    /// <summary>
    /// Ctor
    /// </summary>
    /// <param name="defaultNutzungsartId">Default f. Nutzungsart</param>
    /// <param name="nutzungsArtenFaktor">Faktor f. Nutzungsarten</param>
    public VolumenstromBerechnungsOptionen( string defaultNutzungsartId, Verhältnis nutzungsArtenFaktor)
    {
      // DefaultNutzungsartId is taken as given and is not checked against any usage type here; it
      // is the fallback when a usage unit has no usage type of its own.
      DefaultNutzungsartId = defaultNutzungsartId;
      // The ratio decides which side, warm or cold, receives the larger share of the flow.
      NutzungsArtenFaktor = nutzungsArtenFaktor;
    }

    #region Public Properties

    /// <summary>
    /// default nutzungsart, die verwendet wird, falls die nutzungseinheit keine entsprechenden Angaben hatte.
    /// </summary>
    public string DefaultNutzungsartId { get; }

    /// <summary>
    /// Verhältnis festlegung an wen der größte Anteil vergeben werden soll. bspw. an warm oder kalt. default ist warmwasser
    /// </summary>
    public Verhältnis NutzungsArtenFaktor { get; }
    #endregion Public Properties
  }
}
