namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// Marker für EB bei denen Zubehör anzeigbar ist.
    /// </summary>
    public interface IBauteilMitZubehör
     {               
        // ReSharper disable UnusedMember.Global
        ZubehörLink[] Zubehör { get; }
     }
}
