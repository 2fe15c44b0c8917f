/*
 * Abstract base for WPF chart view models that show a product characteristic curve. It holds the
 * curve, two extrapolated series, operating points, axis scaling, captions, tooltip texts, header
 * lines and a lazily loaded product image, and it raises PropertyChanged so that bindings refresh.
 * Derived classes build the curve in an override of a SetKennlinie overload and then call the base
 * version, which derives the axis ranges from Kennlinie. The material repository supplies article
 * short texts for the header and the product image, both looked up by DatanormLink converted to an
 * article link.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;

using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.WpfConverters;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.WPF.Annotations;
using Talrovel.Common.WPF.Controls.Charting;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.Produktdaten.Ui.Properties;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;


namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    public abstract class KennlinienViewModel : INotifyPropertyChanged
    {
        private List<WertePaar> _betriebspunkt;
        private string _kurztext1;
        private string _kurztext2;
        private string _dataPointToolTipLabelXAxis;
        private string _dataPointToolTipLabelYAxis;
        private string _dataPointToolTipUnitXAxis;
        private string _dataPointToolTipUnitYAxis;
        private ChartAxisProperties _xAxisProperties = new ChartAxisProperties();
        private ChartAxisProperties _yAxisProperties = new ChartAxisProperties();
        private DatenReihe _kennlinie;
        private DatenReihe _extrapolierteKennlinieOben;
        private DatenReihe _extrapolierteKennlinieUnten;
        private string _xAchsenBeschriftung;
        private string _yAchsenBeschriftung;
        private double _produktbildXPosition;
        private double _produktbildYPosition;
        /// <summary>
        /// Used only for the article lookup in SetChartHeader and for the image load in
        /// Produktbild.
        /// </summary>
        private readonly IMaterialRepository _materialRepository;
        private BitmapImage _produktbild;
        /// <summary>
        /// Starts true, so the image shows whenever one is available until a caller hides it.
        /// </summary>
        private bool _isProduktbildVisible = true;
        private double? _regelDifferenz;
        private bool _isChartHeaderVisible = true;

        /// <summary>
        /// Appended to the product name only in the fallback header, when no article is found.
        /// </summary>
        public string AdditionalChartHeaderInfo { get; set; } = string.Empty;
        /// <summary>
        /// Converter tags for the X and Y values default to volume flow and power, and derived
        /// classes may replace them, as the static regulating valve does for Y.
        /// </summary>
        public CommonValueConverterTag XvalueKennung { get; set; } = CommonValueConverterTag.VolumenstromG;
        public CommonValueConverterTag YvalueKennung { get; set; } = CommonValueConverterTag.Leistung;
        public bool IsKennlinieVerfügbar { get; set; } = true;
      

        /// <summary>
        /// Sets the axis captions and tooltip units plus a default volume-flow X tooltip label; the
        /// Y tooltip label stays null for derived classes to fill in.
        /// </summary>
        protected KennlinienViewModel(IMaterialRepository materialRepository, string xAchsenbeschriftung,
                                      string yAchsenbeschriftung, string xAchsenToolTipEinheit,
                                      string yAchsenToolTipEinheit, double? regelDifferenz = null)
        {
            this._materialRepository = materialRepository;
            _regelDifferenz = regelDifferenz;
            XAchsenBeschriftung = xAchsenbeschriftung;
            YAchsenBeschriftung = yAchsenbeschriftung;
            DataPointToolTipLabelXAxis = Resources.Kennlinie_Volumenstrom;
            DataPointToolTipUnitXAxis = xAchsenToolTipEinheit;
            DataPointToolTipUnitYAxis = yAchsenToolTipEinheit;
        }       
      

        /// <summary>
        /// Computed on each read. Druckverlust is an auto-property that raises no PropertyChanged,
        /// so a binding sees a new value only when it reads again.
        /// </summary>
        public bool ShowDruckverlust => Druckverlust != null;


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// All three overloads ignore their argument and only rescale the axes, so an override must
        /// assign Kennlinie before it calls the base version.
        /// </summary>
        protected virtual void SetKennlinie()
        {          
            SetAxisProperties();
        }

        protected virtual void SetKennlinie(IArmatur armatur)
        {
            SetAxisProperties();
        }

        protected virtual void SetKennlinie(IProdukt produkt)
        {            
            SetAxisProperties();
        }                
       
        private void SetAxisProperties()
        {
            // Requires a non-null Kennlinie with at least one point, because Max and Min throw on
            // an empty sequence and a null series throws here.
            var maxY = _kennlinie.WertePaare.Max(o => o.Y);
            var minX = _kennlinie.WertePaare.Min(o => o.X);
            var maxX = _kennlinie.WertePaare.Max(o => o.X);
            // Y runs from 0 to 10% above the peak, so a maxY of 50 gives a range of 0 to 55. X is
            // fitted exactly to the data's extent, for example 0.5 to 4.
            YAxisProperties.BerechneSkalierung(0, maxY + maxY / 10);
            XAxisProperties.BerechneSkalierung(minX, maxX);

        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the setters call this without
        /// an argument.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


        

        /// <summary>
        /// If an article is found through the product's DatanormLink, both header lines come from
        /// its short texts. Otherwise only Kurztext1 is set, to the product name plus
        /// AdditionalChartHeaderInfo, and Kurztext2 keeps its previous value. With a null product,
        /// string concatenation treats the null as empty, so Kurztext1 becomes just
        /// AdditionalChartHeaderInfo.
        /// </summary>
        public void SetChartHeader(IProdukt produkt)
        {
            Talrovel.Material.Articles.Contract.IArticle artikel = null;

            if (produkt?.DatanormLink != null)
            {
                artikel = _materialRepository.TryGetArticle(produkt.DatanormLink.ToArticleLink());
            }

            if (artikel != null)
            {
                Kurztext1 = artikel.ShortText1;
                Kurztext2 = artikel.ShortText2;
            }
            else
            {
                Kurztext1 = produkt?.Produktname + AdditionalChartHeaderInfo;
            }
        }

        /// <summary>
        /// Sets both header lines directly, with no repository lookup.
        /// </summary>
        public void SetChartHeader(string zeile1, string zeile2)
        {
            Kurztext1 = zeile1;
            Kurztext2 = zeile2;
        }


        public ChartAxisProperties XAxisProperties
        {
            get => _xAxisProperties;
            set
            {
                // No change is raised when Equals reports the new value as equal to the current
                // one, so assigning the same instance does nothing.
                if (Equals(value, _xAxisProperties))
                {
                    return;
                }
                _xAxisProperties = value;
                OnPropertyChanged();
            }
        }

        public ChartAxisProperties YAxisProperties
        {
            get => _yAxisProperties;
            set
            {
                if (Equals(value, _yAxisProperties))
                {
                    return;
                }
                _yAxisProperties = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Unlike the caption and tooltip setters, this setter and the series, header, point,
        /// image-position and flag setters below raise PropertyChanged even when the value is
        /// unchanged. Assigning Kennlinie does not rescale the axes, because SetAxisProperties runs
        /// only through SetKennlinie.
        /// </summary>
        public DatenReihe Kennlinie
        {
            get => _kennlinie;
            set
            {
                _kennlinie = value;
                OnPropertyChanged();
            }
        }

        public DatenReihe ExtrapolierteKennlinieOben
        {
            get => _extrapolierteKennlinieOben;
            set
            {
                _extrapolierteKennlinieOben = value;
                OnPropertyChanged();
            }
        }

        public DatenReihe ExtrapolierteKennlinieUnten
        {
            get { return _extrapolierteKennlinieUnten; }
            set
            {
                _extrapolierteKennlinieUnten = value;
                OnPropertyChanged();
            }
        }

        public string XAchsenBeschriftung
        {
            get => _xAchsenBeschriftung;
            set
            {
                if (value == _xAchsenBeschriftung)
                {
                    return;
                }
                _xAchsenBeschriftung = value;
                OnPropertyChanged();
            }
        }

        public string YAchsenBeschriftung
        {
            get => _yAchsenBeschriftung;
            set
            {
                if (value == _yAchsenBeschriftung)
                {
                    return;
                }
                _yAchsenBeschriftung = value;
                OnPropertyChanged();
            }
        }

        public string Kurztext1
        {
            get => _kurztext1;
            set
            {
                _kurztext1 = value;
                OnPropertyChanged();
            }
        }

        public string Kurztext2
        {
            get => _kurztext2;
            set
            {
                _kurztext2 = value;
                OnPropertyChanged();
            }
        }

        public List<WertePaar> Betriebspunkt
        {
            get => _betriebspunkt;
            set
            {
                _betriebspunkt = value;
                OnPropertyChanged();
            }
        }

        public string DataPointToolTipLabelXAxis
        {
            get => _dataPointToolTipLabelXAxis;
            set
            {
                if (value == _dataPointToolTipLabelXAxis)
                {
                    return;
                }
                _dataPointToolTipLabelXAxis = value;
                OnPropertyChanged();
            }
        }

        public string DataPointToolTipUnitXAxis
        {
            get => _dataPointToolTipUnitXAxis;
            set
            {
                if (value == _dataPointToolTipUnitXAxis)
                {
                    return;
                }
                _dataPointToolTipUnitXAxis = value;
                OnPropertyChanged();
            }
        }

        public string DataPointToolTipLabelYAxis
        {
            get => _dataPointToolTipLabelYAxis;
            set
            {
                if (value == _dataPointToolTipLabelYAxis)
                {
                    return;
                }
                _dataPointToolTipLabelYAxis = value;
                OnPropertyChanged();
            }
        }

        public string DataPointToolTipUnitYAxis
        {
            get => _dataPointToolTipUnitYAxis;
            set
            {
                if (value == _dataPointToolTipUnitYAxis)
                {
                    return;
                }
                _dataPointToolTipUnitYAxis = value;
                OnPropertyChanged();
            }
        }

        public DruckVerlust? Druckverlust { get; set; }

        /// <summary>
        /// Hidden from property grids by Browsable(false). While DatanormLink is null it returns
        /// null without a lookup. Otherwise it loads the image on the first read and caches it; a
        /// null result is not cached, so every later read asks the repository again.
        /// </summary>
        [Browsable(false)]
        public BitmapImage Produktbild
        {
            get
            {
                if (DatanormLink == null)
                {
                    return null;
                }

                if (_produktbild == null)
                {
                    _produktbild = _materialRepository.TryGetImage(DatanormLink.ToArticleLink());
                }

                return _produktbild;
            }
        }

        public DatanormLink DatanormLink { get; set; }
       

        public double ProduktbildXPosition
        {
            get => _produktbildXPosition;
            set
            {
                _produktbildXPosition = value;
                OnPropertyChanged();
            }
        }

        public double ProduktbildYPosition
        {
            get => _produktbildYPosition;
            set
            {
                _produktbildYPosition = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True only when the flag is set and an image exists, so reading it may trigger the
        /// repository image load.
        /// </summary>
        public virtual bool IsProduktbildVisible
        {
            get => _isProduktbildVisible && Produktbild != null;
            set
            {
                _isProduktbildVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The initial value comes from the constructor's optional regelDifferenz argument, which
        /// defaults to null.
        /// </summary>
        public virtual double? RegelDifferenz
        {
            get => _regelDifferenz;
            set
            {
                _regelDifferenz = value;
                OnPropertyChanged();
            } 
        }

        /// <summary>
        /// Starts true, and this class never changes it itself.
        /// </summary>
        public bool IsChartHeaderVisible
        {
            get { return _isChartHeaderVisible; }
            set
            {
                _isChartHeaderVisible = value;
                OnPropertyChanged();
            }
        }
    }
}
