/*
 * Holds the editable rainwater drainage options and raises a change notification for each edited
 * value. The central state is the table of rain intensity entries (RegenspendenInfos). Setting
 * that table sorts it, subscribes to its entries, rebuilds the list of selectable rain events and
 * refreshes the missing-value hint. Three selected rain events (roof, open area, emergency
 * drainage) each look up their intensity in that table and expose it as formatted text. Any
 * property change inside an entry marks the intensity as user-defined and re-raises every derived
 * value.
 */
using System;
using System.Linq;
using Talrovel.Common;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using Talrovel.Ui.Wpf;

namespace Talrovel.Core.Hydraulic.UI.Abwasser
{
    [Serializable]
    public class RegenwasserOptionenViewModel : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        #region Instance Fields

        /// <summary>
        /// Both default runoff coefficient ids are stored as their full display texts, which the
        /// constructor fills in.
        /// </summary>
        private string _defaultDachflächenAbflussbeiwertId;
        private string _defaultFreiflächenAbflussbeiwertId;

        /// <summary>
        /// Starts as an empty array so the first RegenspendenInfos assignment can loop over the old
        /// entries to unsubscribe without a null check.
        /// </summary>
        private RegenspendenInfoViewModel[] _regenspendenInfos = Array.Empty<RegenspendenInfoViewModel>();
        private Regenereignis[] _verfügbareRegenereignisse = Array.Empty<Regenereignis>();

        private bool _istFestgelegteRegenspende;
        private bool _istNotentwässerungsSchutz;
        /// <summary>
        /// These two flags use nullable backing fields; a null value reads as true through the
        /// getters below.
        /// </summary>
        private bool? _istSicherheitsZuschlag;
        private bool? _istKostra;
        /// <summary>
        /// A null height falls back to the model default in the matching getter.
        /// </summary>
        private Länge? _maxZulStauhöhe;
        private Länge? _maxZulStauhöheAufFreiflächen;
        private Regenereignis _selectedRegenereignisDach;
        private Regenereignis _selectedRegenereignisFreifläche;
        private Regenereignis _selectedRegenereignisNotentwässerung;
        private string _regenspendeOrt;
        private string _regenSpendePlz;
        private string _geoCoordinateString;

        #endregion

        #region Construction

        /// <summary>
        /// Each instance takes the next value of the static counter as its Id, so the first
        /// instance in a process gets 1, the second 2, and so on.
        /// </summary>
        public RegenwasserOptionenViewModel()
        {
            _counter++;
            Id = _counter;

            DefaultDachflächenAbflussbeiwertId = "Schrägdach: Metall, Glas, Schiefer, Faserzement";
            DefaultFreiflächenAbflussbeiwertId = "Verkehrsfl.: Betonflächen";
            // Regenereignis takes the duration in minutes first and the Jährlichkeit second, as
            // UpdateVerfügbareRegenereignisse shows. The roof default is 5 minutes with
            // Jährlichkeit 5, the open-area default 10 minutes with 2, and emergency drainage 5
            // minutes with 100.
            SelectedRegenereignisDach = new Regenereignis(5, 5);
            SelectedRegenereignisFreifläche = new Regenereignis(10, 2);
            SelectedRegenereignisNotentwässerung = new Regenereignis(5, 100);
            // Going through the setter rather than the field rebuilds VerfügbareRegenereignisse
            // and raises the missing-value notifications for the empty table.
            RegenspendenInfos = Array.Empty<RegenspendenInfoViewModel>();
            // Only the roof height is set here; the open-area height stays null and keeps
            // following Freifläche's default through its getter.
            MaximalZulässigeStauhöhe = Dachfläche.DefaultMaximalZulässigeStauhöhe;
            IstSicherheitsZuschlag = true;
            IstKostra = true;
        }

        #endregion

        public string RegenspendenLabel
        {
            get
            {
                // Inserts the unit of the global rain-intensity formatter into a resource format
                // string.
                return String.Format(Properties.Resources.RegenwasserOptionenVM_RegenspendenLabel, RegenspendenLtrProSekHaGlobalizer.Global.Unit);
            }
        }

        #region Instance Properties

        public string DefaultDachflächenAbflussbeiwertId
        {
            get
            { return _defaultDachflächenAbflussbeiwertId; }
            set
            {
                _defaultDachflächenAbflussbeiwertId = value;
                OnPropertyChanged("DefaultDachflächenAbflussbeiwertId");
            }
        }

        public string DefaultFreiflächenAbflussbeiwertId
        {
            get
            { return _defaultFreiflächenAbflussbeiwertId; }
            set
            {
                _defaultFreiflächenAbflussbeiwertId = value;
                OnPropertyChanged("DefaultFreiflächenAbflussbeiwertId");
            }
        }

        /// <summary>
        /// Projects each table entry to a Regenereignis of its duration and Jährlichkeit, keeping
        /// the table's sort order (Jährlichkeit, then duration).
        /// </summary>
        private void UpdateVerfügbareRegenereignisse()
        {
            VerfügbareRegenereignisse = RegenspendenInfos.Select(i => new Regenereignis(i.RegendauerInMinuten, i.Jährlichkeit)).ToArray();
        }

        public Regenereignis[] VerfügbareRegenereignisse
        {
            get
            { return _verfügbareRegenereignisse; }
            set
            {
                // Static Equals on arrays compares references, so a freshly built array from
                // UpdateVerfügbareRegenereignisse always passes this check and raises the
                // notification.
                if (Equals(value, _verfügbareRegenereignisse))
                {
                    return;
                }

                _verfügbareRegenereignisse = value;
                OnPropertyChanged("VerfügbareRegenereignisse");
            }
        }

        /// <summary>
        /// Derived from the roof event and the table. A null lookup result gives an empty string;
        /// otherwise the global formatter formats the value with Precision.Plus3. The text is
        /// refreshed through notifications from the event setter and from entry changes.
        /// </summary>
        public string SelectedRegenspendeDach
        {
            get
            {
                var regenspende = RegenspendenInfos.TryGetRegenspende(SelectedRegenereignisDach);
                if (regenspende == null)
                {
                    return string.Empty;
                }

                return RegenspendenLtrProSekHaGlobalizer.Global.GetStringValue(regenspende.Value, Precision.Plus3);
            }
            set
            {
            }
        }

        /// <summary>
        /// Uses the same lookup and formatting as the roof value, for the open-area event.
        /// </summary>
        public string SelectedRegenspendeFreifläche
        {
            get
            {
                var regenspende = RegenspendenInfos.TryGetRegenspende(SelectedRegenereignisFreifläche);
                if (regenspende == null)
                {
                    return string.Empty;
                }

                return RegenspendenLtrProSekHaGlobalizer.Global.GetStringValue(regenspende.Value, Precision.Plus3);
            }
            set
            {
            }
        }

        /// <summary>
        /// Uses the same lookup and formatting as the roof value, for the emergency drainage event.
        /// </summary>
        public string SelectedRegenspendeNotentwässerung
        {
            get
            {
                var regenspende = RegenspendenInfos.TryGetRegenspende(SelectedRegenereignisNotentwässerung);
                if (regenspende == null)
                {
                    return string.Empty;
                }

                return RegenspendenLtrProSekHaGlobalizer.Global.GetStringValue(regenspende.Value, Precision.Plus3);
            }
            set
            {
            }
        }

        public Regenereignis SelectedRegenereignisDach
        {
            get
            { return _selectedRegenereignisDach; }
            set
            {
                if (Equals(value, _selectedRegenereignisDach))
                {
                    return;
                }

                _selectedRegenereignisDach = value;
                OnPropertyChanged("SelectedRegenereignisDach");
                // The derived intensity text reads this event, so it is re-raised as well.
                OnPropertyChanged("SelectedRegenspendeDach");
            }
        }

        public Regenereignis SelectedRegenereignisFreifläche
        {
            get
            { return _selectedRegenereignisFreifläche; }
            set
            {
                if (Equals(value, _selectedRegenereignisFreifläche))
                {
                    return;
                }

                _selectedRegenereignisFreifläche = value;
                OnPropertyChanged("SelectedRegenereignisFreifläche");
                // The open-area intensity text depends on this event and is re-raised with it.
                OnPropertyChanged("SelectedRegenspendeFreifläche");
            }
        }

        public Regenereignis SelectedRegenereignisNotentwässerung
        {
            get
            { return _selectedRegenereignisNotentwässerung; }
            set
            {
                if (Equals(value, _selectedRegenereignisNotentwässerung))
                {
                    return;
                }

                _selectedRegenereignisNotentwässerung = value;
                OnPropertyChanged("SelectedRegenereignisNotentwässerung");
                // The emergency drainage intensity text depends on this event and is re-raised
                // with it.
                OnPropertyChanged("SelectedRegenspendeNotentwässerung");
            }
        }

        public bool IstNotentwässerungsSchutz
        {
            get
            { return _istNotentwässerungsSchutz; }
            set
            {
                _istNotentwässerungsSchutz = value;
                OnPropertyChanged("IstNotentwässerungsSchutz");
            }
        }

        /// <summary>
        /// Set to true by any property change inside a table entry, and otherwise only through this
        /// setter.
        /// </summary>
        public bool IstFestgelegteRegenspende
        {
            get
            {
                return _istFestgelegteRegenspende;
            }
            set
            {
                _istFestgelegteRegenspende = value;
                OnPropertyChanged("IstFestgelegteRegenspende");
            }
        }

        public Länge MaximalZulässigeStauhöhe
        {
            // Falls back to the roof default while the backing field is null.
            get { return _maxZulStauhöhe ?? Dachfläche.DefaultMaximalZulässigeStauhöhe; }
            set
            {
                _maxZulStauhöhe = value;
                OnPropertyChanged("MaximalZulässigeStauhöhe");
            }
        }

        public Länge MaximalZulässigeStauhöheAufFreiflächen
        {
            // Falls back to the open-area default while the backing field is null, which holds
            // after construction.
            get { return _maxZulStauhöheAufFreiflächen ?? Freifläche.DefaultMaximalZulässigeStauhöheAufFreiflächen; }
            set
            {
                _maxZulStauhöheAufFreiflächen = value;
                OnPropertyChanged("MaximalZulässigeStauhöheAufFreiflächen");
            }
        }

        public bool IstSicherheitsZuschlag
        {
            // GetValueOrDefault(true) makes an unset flag read as enabled.
            get { return _istSicherheitsZuschlag.GetValueOrDefault(true); }
            set
            {
                _istSicherheitsZuschlag = value;
                OnPropertyChanged("IstSicherheitsZuschlag");
            }
        }

        public bool IstKostra
        {
            get { return _istKostra.GetValueOrDefault(true); }
            set
            {
                _istKostra = value;
                OnPropertyChanged("IstKostra");
            }
        }

        public string RegenspendeOrt
        {
            get { return _regenspendeOrt; }
            set
            {
                _regenspendeOrt = value;
                OnPropertyChanged("RegenspendeOrt");
            }
        }

        public string RegenSpendePlz
        {
            get { return _regenSpendePlz; }
            set
            {
                _regenSpendePlz = value;
                OnPropertyChanged("RegenSpendePlz");
            }
        }

        public string GeoCoordinateString
        {
            get { return _geoCoordinateString; }
            set
            {
                _geoCoordinateString = value;
                OnPropertyChanged("GeoCoordinateString");
            }
        }

        public RegenspendenInfoViewModel[] RegenspendenInfos
        {
            get
            {
                return _regenspendenInfos;
            }
            set
            {
                // Handlers are removed from the old entries before the field is replaced, so
                // entries that have been dropped no longer trigger updates here.
                foreach (var riVm in _regenspendenInfos)
                {
                    riVm.PropertyChanged -= OnRegenspendenInfoViewModelPropertyChanged;
                }
                // A null value throws in OrderBy. The entries are copied into a new array ordered
                // by Jährlichkeit, then by duration. For example, (15 min, 5), (5 min, 5), (5 min,
                // 2) become (5 min, 2), (5 min, 5), (15 min, 5).
                _regenspendenInfos = value.OrderBy(e => e.Jährlichkeit).ThenBy(e => e.RegendauerInMinuten).ToArray();

                foreach (var riVm in _regenspendenInfos)
                {
                    riVm.PropertyChanged += OnRegenspendenInfoViewModelPropertyChanged;
                }
                
                OnPropertyChanged("RegenspendenInfos");
                // Must run after the field assignment because it projects from the new sorted
                // table.
                UpdateVerfügbareRegenereignisse();
                OnPropertyChanged("FehlenRegenspendenWerte");
                OnPropertyChanged("HinweisFehlendeRegenspendenWerte");
            }
        }

        /// <summary>
        /// True when at least one entry has an intensity of zero or below.
        /// </summary>
        public bool FehlenRegenspendenWerte
        {
            get
            {
                return GetAnzahlFehlendeRegenspenden() > 0;
            }
        }

        public string HinweisFehlendeRegenspendenWerte
        {
            get
            {
                var fehlendereRegenspenden = GetAnzahlFehlendeRegenspenden();
                // Maps the count to text: 0 gives an empty string, 1 gives the singular form, and
                // any other count gives the plural with the number, e.g. 3 gives "Es fehlen 3
                // Werte".
                var text = fehlendereRegenspenden switch
                {
                    1 => $"Es fehlt 1 Wert",
                    0 => String.Empty,
                    _ => $"Es fehlen {fehlendereRegenspenden} Werte"
                };
                // The table reference and the explanation are appended only when something is
                // missing, so zero stays an empty string. With 1 missing, the result is "Es fehlt
                // 1 Wert in der nachfolgenden Tabelle." followed by CRLF and the second sentence.
                if (fehlendereRegenspenden > 0)
                {
                    text += " in der nachfolgenden Tabelle." +
                            "\r\nBei fehlenden Regenspenden können Berechnungen auf Basis dieser Regenereignisse nicht durchgeführt werden.";
                }

                return text;
            }
        }

        private int GetAnzahlFehlendeRegenspenden()
        {
            // An entry counts as missing when its RegenspendeHelper is less than or equal to
            // Regenspende.Zero, so negative values count too.
            return RegenspendenInfos.Count(ri => ri.RegenspendeHelper <= Talrovel.Common.Domaintypes.Geometrie.Regenspende.Zero);
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// Reacts to any property of any subscribed entry without checking the property name. Even
        /// a change that leaves the intensity as it was marks it as user-defined and refreshes the
        /// three selected intensity strings and the missing-value hint.
        /// </summary>
        private void OnRegenspendenInfoViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            IstFestgelegteRegenspende = true;
            OnPropertyChanged("SelectedRegenspendeDach");
            OnPropertyChanged("SelectedRegenspendeFreifläche");
            OnPropertyChanged("SelectedRegenspendeNotentwässerung");
            OnPropertyChanged("FehlenRegenspendenWerte");
            OnPropertyChanged("HinweisFehlendeRegenspendenWerte");
        }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }

        #endregion

        #region Static Fields

        /// <summary>
        /// Shared by all instances; the shown code only increments it, in the constructor.
        /// </summary>
        private static int _counter;

        #endregion

        #region Instance Properties
        /// <summary>
        /// Assigned once in the constructor from _counter.
        /// </summary>
        public int Id { get; }

        #endregion
    }
}
