using Talrovel.Api.Upw.Ui.CadView.Services.ConnectionNeighborFinder;

namespace Talrovel.Api.Upw.Ui.CadView.Services
{
    /// <summary>
    /// What the show/hide list needs of one drawn component: its connections, its trade and its drawing handles.
    /// </summary>
    internal class UpwComponentInfo
    {
        public List<KdConnection> KdConnections { get; } = new List<KdConnection>();

        public string Gewerk { get; set; }

        public string[] DrawingHandles { get; set; }

        /// <summary>
        /// The media of the component's own connections; a component whose connections carry none takes the media
        /// of the connections it touches.
        /// </summary>
        public IEnumerable<string> GetMedien()
        {
            var medien = KdConnections.Where(c => c.Medium != null).Select(c => c.Medium).Distinct().ToList();
            if (medien.Count > 0)
            {
                return medien;
            }

            return KdConnections.SelectMany(c => c.Neighbors).Where(c => c.Medium != null).Select(c => c.Medium)
                .Distinct().ToList();
        }
    }
}
