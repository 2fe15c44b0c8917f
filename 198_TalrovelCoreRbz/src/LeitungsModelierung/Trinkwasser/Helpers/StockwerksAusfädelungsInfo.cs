/*
 * Groups a direction, a component list and a ZirkulationsAnbindungsTyp, all set only through the
 * constructor.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;

public class StockwerksAusfädelungsInfo
{
    public StockwerksAusfädelungsInfo(CntDirection anbindungsrichtung,
        List<CntComponent> components, ZirkulationsAnbindungsTyp zirkulationsAnbindungsTyp)
    {
        Anbindungsrichtung = anbindungsrichtung;
        // The list reference is stored as passed, not copied, so later changes to it by the caller
        // show up here.
        Components = components;
        ZirkulationsAnbindungsTyp = zirkulationsAnbindungsTyp;
    }

    public CntDirection Anbindungsrichtung { get; }
    public List<CntComponent> Components { get; }
    public ZirkulationsAnbindungsTyp ZirkulationsAnbindungsTyp { get; }
}
