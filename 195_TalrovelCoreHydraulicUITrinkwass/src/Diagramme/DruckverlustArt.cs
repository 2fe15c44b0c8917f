/*
 * Lists the kinds of pressure loss that a diagram entry's DruckverlustArt property can take.
 */
namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme;

public enum DruckverlustArt
{
  GeodätischeHöhe,
  Hauswasserzähler,
  Apparat,
  Rohrreibung,
  Einzelwiderstand,
  Pumpendruckdifferenz,
  Reguliereinrichtungen,
  Strömungsteiler,
  Rückflussverhinderer
}
