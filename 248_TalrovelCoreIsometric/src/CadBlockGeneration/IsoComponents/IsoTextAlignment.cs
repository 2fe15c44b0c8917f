namespace Talrovel.Core.Isometric.CadBlockGeneration.IsoComponents
{
    enum IsoTextAlignment
    {
        None,
        Center,
        Left,
        Right,
        Bottom,
        Top
    }

}
