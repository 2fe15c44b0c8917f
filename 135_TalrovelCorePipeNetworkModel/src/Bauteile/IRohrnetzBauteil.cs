/*
 * Declares the contract for a part in a network of IRohrnetzBauteil objects that are linked
 * through their Anschlüsse. Callers can list connected parts, test a connection and look up a 3D
 * position for each Anschluss. Change notification comes through a PropertyChanged event, and
 * BauteilMerkmale can be supplied by a callback.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    public interface IRohrnetzBauteil
    {
        IEnumerable<IRohrnetzBauteil> AngeschlosseneBauteile { get; }

        AnschlussCollection Anschlüsse { get; }

        string BauteilSymbolId { get; set; }

        string BauteilKürzel { get; }

        string DisplayName { get; set; }

        string BauteilId { get; }

        /// <summary>
        /// The ComponentModel ReadOnly attribute tells property grids and designers to show
        /// TypNamen without an editor.
        /// </summary>
        [ReadOnly(true)]
        string[] TypNamen { get; }

        IRohrnetzBauteil HauptBauteil { get; }

        BauteilMerkmale Merkmale { get; set; }

        string Name { get; set; }

        string ObjectId { get; set; }

        IRohrnetzBauteil ParentBauteil { get; }

        /// <summary>
        /// The event has the INotifyPropertyChanged signature, but the interface does not inherit
        /// INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler PropertyChanged;

        bool IsConnectedTo(IRohrnetzBauteil otherObject);

        bool IstGeneriertesBauteil { get; }

        string AngewandteAuslegungsRegeln { get; set; }

        /// <summary>
        /// The nullable result lets an implementation return no position for an Anschluss.
        /// </summary>
        Point3D? GetAnschlussPosition(Anschluss anschluss);

        string TechnischeDaten { get; set; }

        void SetMerkmaleFunc(System.Func<BauteilMerkmale> callback);

        double Menge { get; }

        DatanormLink AusgelegterArtikel { get; set; }

        string OKS { get; set; }
    }
}
