namespace Talrovel.Common.Partslist.Model
{
    /// <summary>
    /// Eine Zeile der Stückliste, die nach Gliederungsebenen gruppiert und exportiert wird.
    /// </summary>
    public interface IGroupAble
    {
        Stück Stück { get; }

        GliederungsEbene[] GliederungsEbenen { get; set; }

        double AnzahlGesamt { get; }
    }
}
