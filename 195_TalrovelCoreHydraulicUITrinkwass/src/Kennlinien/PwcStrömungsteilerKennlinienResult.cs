/*
 * Prepares display data for a flow-splitter characteristic-curve result built from a
 * PwcStrömungsteilerAnalyseResult. The constructor builds the single curve parameter set, looks up
 * the splitter article for its short texts, and fills up to three point view models: the combined
 * downstream flow, the largest downstream flushing consumer and the largest downstream WC
 * consumer. Images and the manufacturer logo are loaded later by InitUiThreadProperties. That
 * method must run after construction, because it reads the article and the point view models set
 * there.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.CharacteristicCurves.Model;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Kennlinien
{
	public class PwcStrömungsteilerKennlinienResult
	{
		private readonly IMaterialRepository _materialRepository;
		private readonly IManufacturerRepository _manufacturerRepository;
		/// <summary>
		/// Looked up once in the constructor. It is null when the repository finds no article,
		/// which makes the splitter texts empty and makes InitUiThreadProperties fall back to blank
		/// images.
		/// </summary>
		private readonly IArticle _strömungsteilerArticle;

		public PwcStrömungsteilerAnalyseResult PwcStrömungsteilerAnalyseResult { get; }
		public bool IsDashboardButtonVisible { get; }

		/// <summary>
		/// Holds exactly one entry after construction: the splitter curve evaluated at the result's
		/// AuslegungsVolumenstrom. The setter lets callers replace it.
		/// </summary>
		public IEnumerable<CurveParameters> CurveParameters { get; set; }
		public string KurzText1 { get; set; }
		public string KurzText2 { get; set; }
		/// <summary>
		/// Left null by the constructor and set only by InitUiThreadProperties.
		/// </summary>
		public BitmapImage ManufacturerLogo { get; set; }
		public BitmapImage ProductImage { get; set; }


		public PointViewModel VsNachPointViewModel { get; }
		public PointViewModel SpülPointViewModel { get; }
		public WcPointViewModel WcPointViewModel { get; }


		public PwcStrömungsteilerKennlinienResult(
			IMaterialRepository materialRepository,
			IManufacturerRepository manufacturerRepository,
			PwcStrömungsteilerAnalyseResult pwcStrömungsteilerAnalyseResult,
			bool showDashboardButton)
		{
			_materialRepository = materialRepository;
			_manufacturerRepository = manufacturerRepository;
			PwcStrömungsteilerAnalyseResult = pwcStrömungsteilerAnalyseResult;

			var strömungsteilerCurve = TrinkwasserKennlinienParameterFactory.CreateSplitterMeshCurveParameters(
				pwcStrömungsteilerAnalyseResult,
				auslegungsVolumenstrom: pwcStrömungsteilerAnalyseResult.AuslegungsVolumenstrom);

			CurveParameters = new[]
			{
				strömungsteilerCurve
			};
			_strömungsteilerArticle = materialRepository.TryGetArticle(
				pwcStrömungsteilerAnalyseResult.Strömungsteiler.Produkt.DatanormLink.ToArticleLink());

			// Falls back to empty strings, so the splitter texts are never null. The point view
			// models below keep null texts instead when no article is found.
			KurzText1 = _strömungsteilerArticle?.ShortText1 ?? "";
			KurzText2 = _strömungsteilerArticle?.ShortText2 ?? "";
			IsDashboardButtonVisible = showDashboardButton;

			if (PwcStrömungsteilerAnalyseResult != null)
			{
				// Lifted addition of the two optional flows. The sum has no value if either part
				// is missing, and then no combined point is built.
				var vsNach = PwcStrömungsteilerAnalyseResult.DurchgangsVolumenstrom +
							 PwcStrömungsteilerAnalyseResult.RingVolumenstrom;
				if (vsNach is { } value)
				{
					// Each ratio is a part divided by the total. For example, Durchgang 0.3 and
					// Ring 0.1 give a total of 0.4 and ratios of 0.75 and 0.25, which add up to
					// one.
					VsNachPointViewModel = new PointViewModel
					{
						Nachgeschaltet = value,
						Durchgang = PwcStrömungsteilerAnalyseResult.DurchgangsVolumenstrom.Value,
						Ring = PwcStrömungsteilerAnalyseResult.RingVolumenstrom.Value,
						DurchgangRelativ = new Verhältnis(
							PwcStrömungsteilerAnalyseResult.DurchgangsVolumenstrom.Value / value),
						RingRelativ = new Verhältnis(
							PwcStrömungsteilerAnalyseResult.RingVolumenstrom.Value / value),
					};
				}

				// Built only when the largest flushing consumer exists and reports a flow. That
				// consumer's own Durchgang and Ring flows are divided by its flow to get the
				// ratios.
				if (PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher?.Volumenstrom is
					{ } volumenstrom)
				{
					var articleLink = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.ArticleLink;
					// A consumer without an article link gets no article, so its short texts stay
					// null.
					var article = articleLink != null ? materialRepository.TryGetArticle(articleLink) : null;

					SpülPointViewModel = new PointViewModel
					{
						Nachgeschaltet = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher
							.Volumenstrom,
						Durchgang = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.DurchgangsVolumenstrom,
						Ring = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.RingVolumenstrom,
						DurchgangRelativ = new Verhältnis(
							PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher
								.DurchgangsVolumenstrom /
							PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.Volumenstrom),
						RingRelativ = new Verhältnis(
							PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher
								.RingVolumenstrom /
							PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.Volumenstrom),
						KurzText1 = article?.ShortText1,
						KurzText2 = article?.ShortText2
					};
				}

				// Works the same way as the flushing point but uses the WC of the largest WC
				// consumer. It also copies the downstream WC count and the number of flushes
				// needed for a full water exchange.
				if (PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher?.Wc is { } wc)
				{
					var articleLink = wc.ArticleLink;
					var article = articleLink != null ? materialRepository.TryGetArticle(articleLink) : null;

					WcPointViewModel = new WcPointViewModel
					{
						Nachgeschaltet = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher.Wc
							.Volumenstrom,
						Durchgang = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher.Wc
							.DurchgangsVolumenstrom,
						Ring = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher.Wc
							.RingVolumenstrom,
						DurchgangRelativ = new Verhältnis(
							PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher.Wc
								.DurchgangsVolumenstrom /
							PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher.Wc
								.Volumenstrom),
						RingRelativ = new Verhältnis(
							PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher.Wc
								.RingVolumenstrom /
							PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher.Wc
								.Volumenstrom),
						KurzText1 = article?.ShortText1,
						KurzText2 = article?.ShortText2,
						AnzahlNachgeschalteterWcs = PwcStrömungsteilerAnalyseResult
							.GrößterNachgeschalteterWcVerbraucher
							.AnzahlNachgeschalteteWcs,
						AnzahlSpülungenVollständigerWassertausch = PwcStrömungsteilerAnalyseResult
							.GrößterNachgeschalteterWcVerbraucher
							.AnzahlSpülungenFürVollständigenWasserwechsel,
					};
				}
			}
		}

		/// <summary>
		/// Loads bitmaps after construction; the name indicates it is meant for the UI thread.
		/// Without a splitter article, both images become empty BitmapImage instances rather than
		/// null. The point images rely on the constructor building a point view model only when the
		/// matching consumer exists, which is why the consumer reads below are not null-checked.
		/// </summary>
		public void InitUiThreadProperties()
		{
			if (_strömungsteilerArticle != null)
			{
				ProductImage = _materialRepository.TryGetImage(_strömungsteilerArticle.ArticleLink);

				var manufacturerData = _manufacturerRepository.TryGetManufacturer(
					_strömungsteilerArticle.ArticleLink.ManufacturerId);

				// A missing manufacturer leaves the logo null, unlike the no-article branch, which
				// sets an empty image.
				ManufacturerLogo = manufacturerData?.TryGetLogo(_manufacturerRepository);
			}
			else
			{
				ProductImage = new BitmapImage();
				ManufacturerLogo = new BitmapImage();
			}

			if (SpülPointViewModel != null)
			{
				var articleLink = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher.ArticleLink;
				SpülPointViewModel.Image = articleLink != null ? _materialRepository.TryGetImage(articleLink) : null;
			}
			if (WcPointViewModel != null)
			{
				var articleLink = PwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher.Wc.ArticleLink;
				WcPointViewModel.Image = articleLink != null ? _materialRepository.TryGetImage(articleLink) : null;
			}
		}
	}

	/// <summary>
	/// One operating point: the downstream flow, its split into pass-through flow and ring flow,
	/// the two shares of the total, and an optional image and texts.
	/// </summary>
	public class PointViewModel
	{
		public Volumenstrom Nachgeschaltet { get; set; }
		public Volumenstrom Durchgang { get; set; }
		public Volumenstrom Ring { get; set; }

		public Verhältnis DurchgangRelativ { get; set; }
		
		public Verhältnis RingRelativ { get; set; }
		public BitmapImage Image { get; set; }
		public string KurzText1 { get; set; }
		public string KurzText2 { get; set; }
	}

	public class WcPointViewModel : PointViewModel
	{
		public int AnzahlSpülungenVollständigerWassertausch { get; set; }
		public int AnzahlNachgeschalteterWcs { get; set; }

		/// <summary>
		/// Recomputed on every read by inserting the count into the localized resource template.
		/// </summary>
		public string AnzahlSpülungenVollständigerWassertauschText =>
			string.Format(Resources.WcPointViewModel_AnzahlSpülungenVollständigerWassertauschText_Ab__0_D__WC_Spülungen_vollständiger_Wasseraustausch_über_den_Ring,
				AnzahlSpülungenVollständigerWassertausch);

		public string AnzahlNachgeschalteterWcsText =>
			string.Format(Resources.WcPointViewModel_AnzahlNachgeschalteterWcsText_, AnzahlNachgeschalteterWcs);
	}
}
