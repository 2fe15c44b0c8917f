namespace Talrovel.Core.Isometric.CadBlockGeneration.IsoComponents
{
    enum IsoTextAlignment
    {
        None,
        Center,
        Left,
        Right,
        Bottom,
        Top,
        /// <summary>Centred on the position, read left to right.</summary>
        MiddleCenterGrader0,
        /// <summary>Centred on the position, turned by 90 degrees (read upwards).</summary>
        MiddleCenterGrader90
    }

}
