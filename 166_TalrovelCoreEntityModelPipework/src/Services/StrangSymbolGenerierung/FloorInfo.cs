namespace Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung
{
    using Talrovel.Core.CadApi.GraphicPrimitives;

    /// <summary>
    /// Geschossinformation
    /// </summary>
    public class FloorInfo
    {
        public FloorInfo(BoundingBox floorBoundingBox, double referencePointX, double referencePointY, double okffb, double fussbodenAufbauInMeter, double geschossHöheInMeter)
        {
            FloorBoundingBox = floorBoundingBox;
            ReferencePointX = referencePointX;
            ReferencePointY = referencePointY;
            Okffb = okffb;
            FussbodenAufbauInMeter = fussbodenAufbauInMeter;
            GeschossHöheInMeter = geschossHöheInMeter;
        }

        /// <summary>
        /// KoordBoundingBox des Geschosses
        /// </summary>
        public BoundingBox FloorBoundingBox { get; }

        /// <summary>
        /// X-Koordinate des Referenzpunkts
        /// </summary>
        public double ReferencePointX { get; }

        /// <summary>
        /// Y-Koordinate des Referenzpunkts
        /// </summary>
        public double ReferencePointY { get; }

        /// <summary>
        /// Okffb des Geschosses
        /// </summary>
        public double Okffb { get; }

        /// <summary>
        /// Fussbodenaufbau
        /// </summary>
        public double FussbodenAufbauInMeter { get; }

        /// <summary>
        /// Geschosshöhe
        /// </summary>
        public double GeschossHöheInMeter { get; }
    }
}
