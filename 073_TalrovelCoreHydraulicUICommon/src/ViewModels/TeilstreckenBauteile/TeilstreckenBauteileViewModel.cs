/*
 * Base view model for the component list of one section result. It raises PropertyChanged for
 * derived classes, filters the result's component rows down to those to show, and gives the count
 * that one component contributes. Subclasses supply the total fitting count and call the protected
 * helpers. The result passed to the constructor is stored, but the filter works on whichever
 * result it is given.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile
{
    public abstract class TeilstreckenBauteileViewModel: INotifyPropertyChanged
    {
        #region Properties

        public abstract int AnzahlSummeEinbauteile { get; }

        public TeilstreckeErgebnisViewModel TeilstreckeErgebnisViewModel { get; }

        #endregion

        #region Eventhandling

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(
            [CallerMemberName] string propertyName = null)
        {
            // CallerMemberName fills in the calling member's name when no name is passed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion


        protected TeilstreckenBauteileViewModel(
            TeilstreckeErgebnisViewModel teilstreckeErgebnisViewModel)
        {
            TeilstreckeErgebnisViewModel = teilstreckeErgebnisViewModel;
        }

        protected TeilstreckenBauteilViewModel[] GetViewModelsRelevanterBauteile(
            TeilstreckeErgebnisViewModel teilstreckeErgebnisViewModel)
        {
            // A row is kept when its first fitting is not a VerzweigungsSegment. A segment row is
            // kept only when the segment data for this operating case has an AnschlussSituation,
            // so segments without a connection situation are dropped.
            var teilstreckenDaten = teilstreckeErgebnisViewModel.TeilstreckenDatenDesBetriebsFalls;
            //Da im VerzweigungsSegment-Bauteil Teilstrecken einbeteile allenfalls auch SYS- und Laschenbauteile sind, muss nach dem Anschluss-Bauteil gesucht werden
            //Dazu wird vorher eine Zuordnung des ViewModels zum Bauteil des Verzweigungssegmentes gemacht. Dies spart ein unnösitges Durchlaufen der Linq.First-Funktion
            var verzweigungsSegmente = teilstreckeErgebnisViewModel.Bauteile
                                                                      .Select(bauteil =>
                                                                           new
                                                                           {
                                                                               bauteil,
                                                                               verzweigungsSegment =
                                                                       bauteil.TeilstreckenEinbauteileVonBauteil
                                                                                    .FirstOrDefault() as
                                                                                    VerzweigungsSegment,
                                                                           })
                                                                      .Where(a =>
                                                                                  a.verzweigungsSegment == null ||
                                                                                  teilstreckenDaten.GetVerzweigungsSegmentDaten(a.verzweigungsSegment)
                                                                                               .AnschlussSituation.HasValue);
            // Where runs lazily, so the segment data lookups happen during ToArray; the rows keep
            // their original order.
            return verzweigungsSegmente.Select(a => a.bauteil).ToArray();
        }

        protected int GetAnzahl(IRohrnetzBauteil bauteil)
        {
            // For example, a MultiZetaWertBauteil with BauteilAnzahl 3 counts as 3; any other
            // component, or null, counts as 1.
            int anzahl = (bauteil as MultiZetaWertBauteil)?.Merkmale.BauteilAnzahl ?? 1;
            return anzahl;
        }
    }
}
