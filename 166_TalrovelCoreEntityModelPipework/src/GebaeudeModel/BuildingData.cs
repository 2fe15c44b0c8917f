namespace Talrovel.Core.EntityModel.Pipework.GebaeudeModel
{
    /// <summary>
    /// Die Gebäudedaten eines Projekts: die Bezugsetage und die Höhe ihrer Fußbodenoberkante, auf die
    /// sich die Höhen aller Etagen beziehen. Liegt im Projektdatenspeicher des Dokuments.
    /// </summary>
    public class BuildingData
    {
        public int BezugsGeschossnummer { get; set; }

        public double BezugsHoeheFussbodenOberkante { get; set; }
    }
}
