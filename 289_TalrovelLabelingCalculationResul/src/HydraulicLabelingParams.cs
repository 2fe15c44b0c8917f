namespace Talrovel.Labeling.CalculationResultProvider
{
    /// <summary>
    /// Einschränkungen der Teilstreckenbeschriftung eines Gewerks.
    /// </summary>
    public class HydraulicLabelingParams
    {
        /// <summary>
        /// Nur Teilstrecken beschriften, deren Nennweite sich gegenüber der vorherigen Teilstrecke ändert.
        /// </summary>
        public bool NurDimensionsSprünge { get; set; }

        /// <summary>
        /// Nur Teilstrecken des ungünstigsten (ersten) Fließwegs beschriften.
        /// </summary>
        public bool NurUngünstigsterFließweg { get; set; }
    }
}
