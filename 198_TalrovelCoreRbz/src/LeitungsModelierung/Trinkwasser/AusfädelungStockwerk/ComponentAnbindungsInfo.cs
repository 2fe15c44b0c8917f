/*
 * Bundles a component connection with the floor pipe section it attaches to, and carries routing
 * state that is filled in later: end section, in and out path points, first and last order flags,
 * direction and ZirkPosition. Only Component and ComponentConnection are fixed at construction.
 * Every other property stays settable.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungStockwerk;

public class ComponentAnbindungsInfo
{
    public ComponentAnbindungsInfo(CntComponent component, StockwerksLeitungsabschnitt leitungsabschnitt,
        CntComponentConnection componentConnection)
    {
        this.Component = component;
        this.Leitungsabschnitt = leitungsabschnitt;
        this.ComponentConnection = componentConnection;
    }

    /// <summary>
    /// Each of the three coordinates is read from ComponentConnection.Position on every access.
    /// Nothing is cached, so the values always follow the connection's current position.
    /// </summary>
    public double ConnectionPosX => this.ComponentConnection.Position.X;
    public double ConnectionPosY => this.ComponentConnection.Position.Y;
    public double ConnectionPosZ => this.ComponentConnection.Position.Z;
    public CntComponent Component { get; }
    /// <summary>
    /// The constructor sets this, but it stays nullable and settable, so a section passed at
    /// construction can later be replaced or cleared.
    /// </summary>
    public StockwerksLeitungsabschnitt? Leitungsabschnitt { get; set; }
    public ZirkPositionType ZirkPosition { get; set; }
    public CntComponentConnection ComponentConnection { get; }
    public StockwerksLeitungsabschnitt? EndLeitungsabschnitt { get; set; }
    public CntPathPoint In { get; set; }
    public CntPathPoint Out { get; set; }
    public bool IsAnbindungsReihenFolgeFirst { get; set; }
    public bool IsAnbindungsReihenFolgeLast { get; set; }
    public CntDirection Direction { get; set; }
}
