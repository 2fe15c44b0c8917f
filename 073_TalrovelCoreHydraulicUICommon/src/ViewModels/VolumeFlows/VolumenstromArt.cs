/*
 * Kinds of Volumenstrom whose values are implicit, counting from 0 in declaration order;
 * Fettabfluss is 15, so inserting a member renumbers every later one.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.VolumeFlows
{
  public enum VolumenstromArt
	{
		Spitzendurchfluss,
		DauerdurchflussEntnahme,
		DauerdurchflussDEA,
		Hydrantenvolumenstrom,
		Gesamtvolumenstrom,
		GrößterVerbraucher,
		AusNutzungseinheiten,
		SummenVolumenstrom,
		AusgelegterVolumenstromVAusl,
		Regenwasserabfluss,
		MindestabflussvermögenNotentwässerung,
		Schmutzwasserabfluss,
    SwDauerabfluss,
    Pumpenförderstrom,
    SwGrößterVerbraucher,
    Fettabfluss
  }
}
