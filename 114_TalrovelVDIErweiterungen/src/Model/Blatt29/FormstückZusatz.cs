namespace Talrovel.VDIErweiterungen.Model.Blatt29
{
    /// <summary>
    /// The variant of a fitting that its extension data name; Keine where they name none.
    /// </summary>
    public enum FormstückZusatz
    {
        Keine,
        BottomTurn,
        BackFlip,
        Carve
    }
}
