namespace Talrovel.Core.Hydraulic.Shared.UI.Common;

/// <summary>
/// The causes a pressure loss along a flow path is split into.
/// </summary>
public enum DruckverlustArt
{
  Apparat,
  Rohrreibung,
  Einzelwiderstand,
  Reguliereinrichtungen,
  Strömungsteiler,
  Rückflussverhinderer
}
