/*
 * Exposes a calculated pipe section to the results table as bindable values. These include pipe
 * dimensions, insulation, length, volume, design reasons, and flags that show which values were
 * fixed by hand. The pipe and insulation are stored at construction, and most other values are
 * read from the section each time they are requested. The component rows are built once, on first
 * access. The factory groups the section's fitted parts by main component for the flow direction
 * of the operating case. Derived classes supply the line-type image and the matching collection
 * type.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;


namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle
{
    public abstract class TeilstreckeErgebnisViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Cache for Bauteile. It is set only by that getter, so it stays null until the first
        /// read.
        /// </summary>
        private TeilstreckenBauteilViewModel[] _bauteileViewModels;
        private readonly TeilstreckenBauteilViewModelFactory _teilstreckenBauteilViewModelFactory;

        /// <summary>
        /// teilstrecke must be non-null because its pipe, insulation and temperature are read here.
        /// betriebsFallDaten is needed later for the flow direction and for
        /// SafeTeilstreckenDatenDesBetriebsFalls.
        /// </summary>
        protected TeilstreckeErgebnisViewModel(Teilstrecke teilstrecke,
            ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten, 
            TeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory)
        {
            _teilstreckenBauteilViewModelFactory = teilstreckenBauteilViewModelFactory;
            Teilstrecke = teilstrecke;
            TeilstreckenDatenDesBetriebsFalls = betriebsFallDaten;
            // Pipe and insulation are stored once. WärmeleitfähigkeitRohr reads Teilstrecke.Rohr
            // at each access instead.
            Rohr = teilstrecke.Rohr;
            Dämmung = teilstrecke.Dämmung;
            // The lambda defers reading the section's ambient temperature until the globalizer
            // calls it.
            UmgebungsTemperatur = new TemperaturGlobalizer(() => Teilstrecke.UmgebungsTemperatur.Value);
        }

        public abstract ImageSource LeitungsartImage { get; }
        
        public Teilstrecke Teilstrecke { get;  }

        protected IRohr Rohr { get; }

        public Dämmung Dämmung { get; }

        public Wärmeleitfähigkeit? DämmschichtWärmeleitfähigkeit => Dämmung?.Wärmeleitfähigkeit;

        public Durchmesser? Außendurchmesser => Rohr?.Aussendurchmesser;

        public int LaufendeNummer => Teilstrecke.Merkmale.TeilstreckenNummer;

        public string TeilstreckenId => Teilstrecke.TeilstreckenId;

        public bool IstFestgelegteLaufendeNummer => Teilstrecke.Merkmale.IstFestgelegteTeilstreckenNummer;


        public Länge? DämmschichtDicke => Dämmung?.DämmschichtDicke;

        public Länge? AußenStärkeDämmung => Teilstrecke.AußenStärkeDämmung;

        public Durchmesser? Innendurchmesser => Rohr?.Innendurchmesser;

        public TeilstreckenTyp Leitungstyp => Teilstrecke.Merkmale.TeilstreckenTyp.Value;

        public bool IstFestgelegterLeitungstyp => Teilstrecke.Merkmale.FestgelegterTeilstreckenTyp.HasValue;

        public string LeitungtypDisplayName => Leitungstyp.GetDescription();

        public Länge LängeDerTeilstrecke => Teilstrecke.Länge;

        public bool IstFestgelegteTeilstreckenLänge => Teilstrecke.Merkmale.FestgelegteLänge.HasValue;

        public int? Nennweite => Rohr?.Nennweite;

        public bool IstFestgelegteNennweite => Teilstrecke.Merkmale.FestgelegteNennweite.HasValue;

        public Länge? Wandstärke => Rohr?.Wandstärke;

        public string Werkstoff => Rohr?.Produktname;

        /// <summary>
        /// Counts as fixed when a fixed pipe sequence id is set. The other "fixed" flags test
        /// HasValue instead.
        /// </summary>
        public bool IstFestgelegterWerkstoff => Teilstrecke.Merkmale.FestgelegteRohrFolgeId != null;

        public Verhältnis? DämmungsGradNachNorm => Dämmung?.DämmungsGradNachNorm;
        
        public string AuslegungsGründe => Teilstrecke.AuslegungsGründe.ToString();

        public string NormVerweisVonAuslegungsGrund => Teilstrecke.AuslegungsGründe.NormVerweis;

        public string AuslegungsGrundOhneNormVerweis => Teilstrecke.AuslegungsGründe.TextOhneNormVerweis;

        public Volumen Volumen => Teilstrecke.Inhalt;

        public Wärmeleitfähigkeit? WärmeleitfähigkeitRohr => Teilstrecke.Rohr?.MittlereWärmeleitfähigkeitRohr;

        public TemperaturGlobalizer UmgebungsTemperatur { get; }

        public ITeilstreckenDatenDesBetriebsFalls TeilstreckenDatenDesBetriebsFalls { get; }

        /// <summary>
        /// Returns null when the section held by the operating-case data has no pipe. It checks
        /// that data's own section, not the Rohr stored here.
        /// </summary>
        public ITeilstreckenDatenDesBetriebsFalls SafeTeilstreckenDatenDesBetriebsFalls
        {
            get
            {
                if (TeilstreckenDatenDesBetriebsFalls.Teilstrecke.Rohr == null)
                {
                    return null;
                }

                return TeilstreckenDatenDesBetriebsFalls;
            }
        }

        public IEnumerable<TeilstreckenBauteilViewModel> Bauteile
        {
            // Built on first read and then reused. Later changes to the section's parts are not
            // reflected.
            get { return _bauteileViewModels ?? (_bauteileViewModels = BerechneTeilstreckenBauteilViewModels()); }
        }

        private TeilstreckenBauteilViewModel[] BerechneTeilstreckenBauteilViewModels()
        {           
            // Parts that share a main component form one group, and the factory builds one view
            // model per group. For example, three parts with the same main component give one
            // entry. Groups for which TryCreate returns null are dropped.
            return GetRelevanteEinbauteile()
                .GroupBy(e => e.HauptBauteil)
                .ToArray()
                .Select(einbauteile => _teilstreckenBauteilViewModelFactory.TryCreate(einbauteile, Teilstrecke, TeilstreckenDatenDesBetriebsFalls))
                .Where(bauteilViewModel => bauteilViewModel != null)
                .ToArray();
        }

        private IEnumerable<Einbauteil> GetRelevanteEinbauteile()
        {
            // Parts are taken for the flow direction of the operating case. Pipe segments are
            // excluded, and Distinct removes repeated parts by their equality.
            return Teilstrecke
                .GetEinbauteile(TeilstreckenDatenDesBetriebsFalls.Fließrichtung)
                .Where(f => !(f is PipeSegment))
                .Distinct();
        }


        /// <summary>
        /// Each derived type wraps result models of its own kind in the collection type that
        /// matches it.
        /// </summary>
        public abstract ITeilstreckeErgebnisViewModelCollection ErzeugeErgebnisViewModelCollection(IEnumerable<TeilstreckeErgebnisViewModel> viewModels);      
        

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name when no name is given.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


        public override string ToString()
        {
            return Teilstrecke.Name + " (" + TeilstreckenId + ")";
        }
    }
}
