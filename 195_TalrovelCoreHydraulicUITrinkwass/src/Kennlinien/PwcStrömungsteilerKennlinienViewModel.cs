/*
 * Builds the view model for a flow-divider pressure-loss chart and adds markers taken from a
 * flow-divider analysis result on top of the base curve. The constructor reads the result once and
 * fills get-only marker points, detail view models and lists that the chart binds to. Each marker
 * is built only when the values it needs are present. Otherwise its list stays empty and its view
 * model stays null. The constructor can also add one dashboard button showing the turbulence
 * threshold. The two dashboard position properties are the only state that changes later, and they
 * raise change notifications.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Media.Imaging;
using Talrovel.Common.DomainTypes.Angle;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.WpfConverter;
using Talrovel.Common.DomainTypes.WpfConverter.Converters;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.WpfTelerik.Controls.Dashboard;
using Talrovel.Core.Hydraulic.Trinkwasser.GALNEREL;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Extensions;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktdaten.Ui.Converters;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Talrovel.Material.Articles.Contract.Model.DataApp;
using Talrovel.Material.TechnicalData;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Kennlinien
{
    /// <summary>
    /// Adds the analysis markers to the nominal-size-dependent pressure-loss curve; the base
    /// constructor receives every argument except the analysis result and the dashboard flag.
    /// </summary>
    public class PwcStrömungsteilerKennlinienViewModel : DruckverlustKennlinieFürNennweitenAbhängigenDruckverlustViewModel
    {
        private double _dashboardXPosition;
        private double _dashboardYPosition;

        public PwcStrömungsteilerAnalyseResult PwcStrömungsteilerAnalyseResult { get; }
        public bool IsDashboardButtonVisible { get; }

        public PwcStrömungsteilerKennlinienViewModel(Func<Volumenstrom, DruckVerlust> berechneDruckVerlust, IProdukt produkt, Volumenstrom maxVolumenstrom, IMaterialRepository materialRepository, WertePaar betriebspunkt, bool inLtrProH, string xAchsenbeschriftung, string yAchsenbeschriftung, string xAchsenToolTipEinheit, string yAchsenToolTipEinheit, PwcStrömungsteilerAnalyseResult pwcStrömungsteilerAnalyseResult, bool showDashboardButton)
            : base(berechneDruckVerlust, produkt, maxVolumenstrom, materialRepository, betriebspunkt, inLtrProH, xAchsenbeschriftung, yAchsenbeschriftung, xAchsenToolTipEinheit, yAchsenToolTipEinheit)
        {
            // The collections are created before the null check on the result, so bindings get
            // empty lists, not null, when there is no analysis.
            DashboardButtons = new ObservableCollection<DashboardButton>();
            SpülvolumenstromAsDouble = new List<WertePaar>();
            WcVolumenstromAsDouble = new List<WertePaar>();
            VsNachVolumenstromAsDouble = new List<WertePaar>();

            PwcStrömungsteilerAnalyseResult = pwcStrömungsteilerAnalyseResult;
            DataPointToolTipLabelYAxis = "Druckverlust:";
            IsDashboardButtonVisible = showDashboardButton;

            if (PwcStrömungsteilerAnalyseResult != null)
            {
                TurbulentTurnAroundAsDouble = GetSplineStützpunkt(PwcStrömungsteilerAnalyseResult.TurbulenzPunkt);
                // The downstream flow is the pass-through flow plus the ring flow. The marker
                // below is built only if this sum is not null.
                var nachVolumenstrom = PwcStrömungsteilerAnalyseResult.DurchgangsVolumenstrom + PwcStrömungsteilerAnalyseResult.RingVolumenstrom;
                if (nachVolumenstrom != null)
                {
                    // Shares are each part divided by the sum. For example, pass-through 0.3 and
                    // ring 0.1 give a sum of 0.4, so DurchgangRelativ is 0.75 and RingRelativ is
                    // 0.25.
                    VsNachPointViewModel = new PointViewModel()
                    {
                        Nachgeschaltet = nachVolumenstrom.Value,
                        Durchgang = PwcStrömungsteilerAnalyseResult.DurchgangsVolumenstrom.Value,
                        Ring = PwcStrömungsteilerAnalyseResult.RingVolumenstrom.Value,
                        DurchgangRelativ = new Verhältnis(PwcStrömungsteilerAnalyseResult.DurchgangsVolumenstrom.Value / nachVolumenstrom.Value),
                        RingRelativ = new Verhältnis(PwcStrömungsteilerAnalyseResult.RingVolumenstrom.Value / nachVolumenstrom.Value)
                    };
                    // The chart point is placed at the pass-through flow, not at the summed
                    // downstream flow.
                    VsNachVolumenstromAsDouble.Add(GetSplineStützpunkt(PwcStrömungsteilerAnalyseResult.DurchgangsVolumenstrom.Value));
                }

                // The null-conditional makes this false both when there is no largest flushing
                // consumer and when its flow is null, so either case skips the marker.
                if (PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher?.Volumenstrom != null)
                {
                    var größterNachgeschalterVerbraucher = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.ArticleLink;
                    // The article lookup and the image lookup below run only when an article link
                    // exists. Without a link, the image and short texts stay null.
                    var artikel = größterNachgeschalterVerbraucher != null ? materialRepository.TryGetArticle(größterNachgeschalterVerbraucher) : null;
                    var relativerDurchgang = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.DurchgangsVolumenstrom / PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.Volumenstrom;
                    var relativerRing = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.RingVolumenstrom / PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.Volumenstrom;
                    // As with the downstream marker, the point sits at the consumer's pass-through
                    // flow.
                    var spülVolumenstrom = GetSplineStützpunkt(PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.DurchgangsVolumenstrom);
                    SpülvolumenstromAsDouble.Add(spülVolumenstrom);
                    SpülPointViewModel = new PointViewModel()
                    {
                        Nachgeschaltet = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.Volumenstrom,
                        Durchgang = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.DurchgangsVolumenstrom,
                        Ring = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.RingVolumenstrom,
                        DurchgangRelativ = new Verhältnis(relativerDurchgang),
                        RingRelativ = new Verhältnis(relativerRing),
                        Image = größterNachgeschalterVerbraucher != null ? materialRepository.TryGetImage(größterNachgeschalterVerbraucher) : null,
                        KurzText1 = artikel?.ShortText1,
                        KurzText2 = artikel?.ShortText2
                    };
                }

                // The WC marker depends only on the inner Wc object. It is skipped if the largest
                // WC consumer or its Wc is null.
                var nachgeschalteterWcVerbraucher = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher?.Wc;
                if (nachgeschalteterWcVerbraucher != null)
                {
                    var größterNachgeschalterVerbraucher = nachgeschalteterWcVerbraucher.ArticleLink;
                    var artikel = größterNachgeschalterVerbraucher != null ? materialRepository.TryGetArticle(größterNachgeschalterVerbraucher) : null;
                    var relativerDurchgang = nachgeschalteterWcVerbraucher.DurchgangsVolumenstrom / nachgeschalteterWcVerbraucher.Volumenstrom;
                    var relativerRing = nachgeschalteterWcVerbraucher.RingVolumenstrom / nachgeschalteterWcVerbraucher.Volumenstrom;
                    var wcVolumenstrom = GetSplineStützpunkt(nachgeschalteterWcVerbraucher.DurchgangsVolumenstrom);
                    WcVolumenstromAsDouble.Add(wcVolumenstrom);
                    // Uses the same ratio and article logic as the flushing marker. It also
                    // carries the number of downstream WCs and the flushes needed for a full water
                    // exchange, both taken from the outer WC consumer object.
                    WcPointViewModel = new WcPointViewModel()
                    {
                        Nachgeschaltet = nachgeschalteterWcVerbraucher.Volumenstrom,
                        Durchgang = nachgeschalteterWcVerbraucher.DurchgangsVolumenstrom,
                        Ring = nachgeschalteterWcVerbraucher.RingVolumenstrom,
                        DurchgangRelativ = new Verhältnis(relativerDurchgang),
                        RingRelativ = new Verhältnis(relativerRing),
                        Image = größterNachgeschalterVerbraucher != null ? materialRepository.TryGetImage(größterNachgeschalterVerbraucher) : null,
                        KurzText1 = artikel?.ShortText1,
                        KurzText2 = artikel?.ShortText2,
                        AnzahlNachgeschalteterWcs = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher.AnzahlNachgeschalteteWcs,
                        AnzahlSpülungenVollständigerWassertausch = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher.AnzahlSpülungenFürVollständigenWasserwechsel
                    };
                }

                // The status comes from the analysis result and falls back to Hide when none is
                // given.
                var overallStatus = PwcStrömungsteilerAnalyseResult?.GetDashboardButtonStatus() ?? DashboardButtonStatus.Hide;
                // The pack URI uses this assembly's full name, so the arrow image is loaded from
                // this assembly's resources, wherever the view model is used.
                var image = new BitmapImage(new Uri($"pack://application:,,,/{GetType().Assembly.FullName};component/Images/arrow_loop.png", UriKind.RelativeOrAbsolute));

                if (showDashboardButton)
                {
                    // Formats the X value of the turbulence point as a flow string with its unit
                    // in the current UI culture. The cast with as yields null if the converter
                    // returns no string, which is why an empty string is substituted below.
                    var text = new DoubleToMultiConverter().Convert(new object[]
                    {
                        TurbulentTurnAroundAsDouble.X, WpfConverters.CommonValueConverterTag.DoubleUnitToString
                    }, typeof(Volumenstrom), null, CultureInfo.CurrentUICulture) as string;
                    // At most one button is added, and only when both an analysis result and the
                    // show flag are present.
                    DashboardButtons.Add(new DashboardButton(
                        Resources.Kennlinie_Strömungsteiler_turbulent_ab,
                        image,
                        overallStatus,
                        new DelegateCommand(() =>
                        {
                        }),
                        text ?? "",
                        null,
                        Resources.Kennlinie_Strömungsteiler_nachgeschalteter_Wasserentnahme)
                    );
                }
            }
        }

        public double DashboardXPosition
        {
            get { return _dashboardXPosition; }
            set
            {
                // Returning early on an equal value stops OnPropertyChanged from firing when a
                // binding writes back the same position.
                if (_dashboardXPosition == value) return;
                _dashboardXPosition = value;
                OnPropertyChanged(nameof(DashboardXPosition));
            }
        }

        public double DashboardYPosition
        {
            get { return _dashboardYPosition; }
            set
            {
                // Same guard as DashboardXPosition, applied to the vertical position.
                if (_dashboardYPosition == value) return;
                _dashboardYPosition = value;
                OnPropertyChanged(nameof(DashboardYPosition));
            }
        }

        public ObservableCollection<DashboardButton> DashboardButtons { get; }

        /// <summary>
        /// This is set only when an analysis result exists; otherwise it keeps the type's default.
        /// </summary>
        public WertePaar TurbulentTurnAroundAsDouble { get; }

        /// <summary>
        /// The constructor adds at most one point, placed at the largest flushing consumer's
        /// pass-through flow.
        /// </summary>
        public List<WertePaar> SpülvolumenstromAsDouble { get; }

        /// <summary>
        /// The constructor adds at most one point, placed at the largest WC consumer's pass-through
        /// flow.
        /// </summary>
        public List<WertePaar> WcVolumenstromAsDouble { get; }

        /// <summary>
        /// The constructor adds at most one point, placed at the analysis result's pass-through
        /// flow.
        /// </summary>
        public List<WertePaar> VsNachVolumenstromAsDouble { get; }

        /// <summary>
        /// This is null unless the summed downstream flow could be formed.
        /// </summary>
        public PointViewModel VsNachPointViewModel { get; }

        public PointViewModel SpülPointViewModel { get; }

        /// <summary>
        /// This is null when there is no analysis result or no downstream WC.
        /// </summary>
        public WcPointViewModel WcPointViewModel { get; }
    }   
}
