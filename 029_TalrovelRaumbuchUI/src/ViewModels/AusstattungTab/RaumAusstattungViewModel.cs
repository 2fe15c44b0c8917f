/*
 * Presents the equipment products of one room requirement as an ordered, numbered list. The user
 * can add the article currently picked in the catalog, delete products and move them up or down.
 * Each command changes AvailableAusstattungsProdukte and the model's product list at the same
 * indices, then renumbers the rows from 1 and re-evaluates which commands are enabled. Init must
 * run first: it supplies the backend settings used to fetch article texts, sets up the image
 * repository and rebuilds the rows from the stored products.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using Talrovel.Common.BrowserControl.ralmeria;
using Talrovel.Common.ImageRepository;
using Talrovel.Common.ImageRepository.Contracts;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.UI.ralmeria;
using Talrovel.ralmeria.wrapper.Model;
using Telerik.Windows.Controls;
using Article = Talrovel.ralmeria.wrapper.Model.Article;
using ArticleLink = Talrovel.ralmeria.wrapper.Model.ArticleLink;

namespace Talrovel.Raumbuch.UI.ViewModels.AusstattungTab;

public class RaumAusstattungViewModel : RaumanforderungViewModel<RaumAusstattung>
{
    /// <summary>
    /// Inner repository passed into the CachedImageRepository built in Init; both fields stay null
    /// until then.
    /// </summary>
    private CsvImageRepository _csvImageRepository;

    /// <summary>
    /// Null until Init has run, so TryGetImage returns null and any row built before then has no
    /// picture.
    /// </summary>
    private IReadableImageRepository _imageRepository;
    private RalmeriaArticleSelectionChangedEventArgs _selectedArticleSelection;
    private AusstattungsProduktViewModel _selectedAusstattungsProdukt;
    public DelegateCommand AddAusstattungsProduktCommand { get; set; }
    public DelegateCommand MoveUpAusstattungsProduktCommand { get; set; }
    public DelegateCommand MoveDownAusstattungsProduktCommand { get; set; }
    public DelegateCommand DeleteAusstattungsProduktCommand { get; set; }
    public RalmeriaConfiguration RalmeriaConfiguration { get; set; }

    /// <summary>
    /// Besides enabling the add command, a new selection signals a change of the tooltip, whose
    /// getter queries the backend for the article's texts.
    /// </summary>
    public RalmeriaArticleSelectionChangedEventArgs SelectedArticleSelection
    {
        get => _selectedArticleSelection;
        set
        {
            if (_selectedArticleSelection != value)
            {
                _selectedArticleSelection = value;
                RefreshCommands();
                OnPropertyChanged(true, nameof(ToolTipAddAusstattungsProdukt));
            }
        }
    }

    /// <summary>
    /// Set by the list's selection and by the commands themselves; each new value re-evaluates all
    /// four commands.
    /// </summary>
    public AusstattungsProduktViewModel SelectedAusstattungsProdukt
    {
        get => _selectedAusstattungsProdukt;
        set
        {
            if (_selectedAusstattungsProdukt != value)
            {
                _selectedAusstattungsProdukt = value;
                OnPropertyChanged(true, nameof(SelectedAusstattungsProdukt));
                RefreshCommands();
            }
        }
    }

    /// <summary>
    /// Makes every command re-evaluate its predicate. This is needed after every change of the
    /// selection or the list order, because the predicates depend on both.
    /// </summary>
    internal void RefreshCommands()
    {
        AddAusstattungsProduktCommand.InvalidateCanExecute();
        MoveUpAusstattungsProduktCommand.InvalidateCanExecute();
        MoveDownAusstattungsProduktCommand.InvalidateCanExecute();
        DeleteAusstattungsProduktCommand.InvalidateCanExecute();
    }

    /// <summary>
    /// Init replaces this with a collection built from the model; until then it is empty.
    /// </summary>
    public ObservableCollection<AusstattungsProduktViewModel> AvailableAusstattungsProdukte { get; private set; } =
        new();

    /// <summary>
    /// Only creates the commands; the list stays empty and article lookups fail until Init is
    /// called.
    /// </summary>
    public RaumAusstattungViewModel(RaumAusstattung raumAusstattung,
        Action<object, string> onRaumAnforderungPropertyChanged) : base(raumAusstattung, onRaumAnforderungPropertyChanged)
    {
        AddAusstattungsProduktCommand = new DelegateCommand(OnAddAusstattungsProdukt, CanAddAusstattungsProdukt);
        MoveUpAusstattungsProduktCommand = new DelegateCommand(OnMoveUpAusstattungsProdukt, CanMoveUpAusstattungsProdukt);
        MoveDownAusstattungsProduktCommand =
            new DelegateCommand(OnMoveDownAusstattungsProdukt, CanMoveDownAusstattungsProdukt);
        DeleteAusstattungsProduktCommand = new DelegateCommand(OnDeleteAusstattungsProdukt, CanDeleteAusstattungsProdukt);
    }

    /// <summary>
    /// The article may be null; the short texts and technical data then stay empty. Position is 1-based.
    /// </summary>
    private AusstattungsProduktViewModel CreateAusstattungsProduktViewModel(Article? article,
        AusstattungsProdukt ausstattungsProdukt, int position)
    {
        var newAusstattungsProduktViewModel = new AusstattungsProduktViewModel
        {
            AusstattungsProdukt = ausstattungsProdukt,
            Position = position,
            Produktbild = TryGetImage(new ArticleLink(
                ausstattungsProdukt.Hersteller, ausstattungsProdukt.Artikelnummer)),
            KurzText1 = article?.ShortText1,
            KurzText2 = article?.ShortText2,
            TechnischeDaten = article != null ? TechnischeDatenFactory.CreateTechnicalData(article) : ""
        };

        return newAusstattungsProduktViewModel;
    }

    private bool CanDeleteAusstattungsProdukt(object obj)
    {
        return SelectedAusstattungsProdukt != null;
    }

    /// <summary>
    /// Example: with three rows, deleting the last one (index 2) leaves two rows, the index drops
    /// to 1 and the new last row is selected; deleting the only row leaves -1 and clears the
    /// selection. In all other cases, the row that moved into the freed index is selected.
    /// </summary>
    private void OnDeleteAusstattungsProdukt(object obj)
    {
        if (SelectedAusstattungsProdukt?.AusstattungsProdukt == null)
        {
            return;
        }

        // The index is taken before removal, because the selection is moved to a neighbour
        // afterwards.
        var indexOfItemToRemove = AvailableAusstattungsProdukte.IndexOf(SelectedAusstattungsProdukt);

        Raumanforderung.EntferneAusstattungsProdukt(SelectedAusstattungsProdukt.AusstattungsProdukt);
        AvailableAusstattungsProdukte.RemoveAt(indexOfItemToRemove);

        if (indexOfItemToRemove >= AvailableAusstattungsProdukte.Count)
        {
            indexOfItemToRemove--;
        }

        SelectedAusstattungsProdukt = indexOfItemToRemove >= 0 ? AvailableAusstattungsProdukte[indexOfItemToRemove] : null;
        SetPositions();
        RefreshCommands();
    }

    /// <summary>
    /// Returns false for the first row, so OnMoveUpAusstattungsProdukt never moves index 0 to -1.
    /// </summary>
    private bool CanMoveUpAusstattungsProdukt(object obj)
    {
        return SelectedAusstattungsProdukt != null && AvailableAusstattungsProdukte.IndexOf(SelectedAusstattungsProdukt) > 0;
    }

    private void OnMoveUpAusstattungsProdukt(object obj)
    {
        if (SelectedAusstattungsProdukt == null)
        {
            return;
        }

        var indexOfSelectedAusstattungsProdukt = AvailableAusstattungsProdukte.IndexOf(SelectedAusstattungsProdukt);
        // The view list and the model are moved with the same pair of indices, which keeps both in
        // the same order; for example, moving index 2 to 1 swaps the second and third rows.
        AvailableAusstattungsProdukte.Move(indexOfSelectedAusstattungsProdukt, indexOfSelectedAusstattungsProdukt - 1);
        Raumanforderung.MoveAusstattungsProdukt(indexOfSelectedAusstattungsProdukt, indexOfSelectedAusstattungsProdukt - 1);
        SetPositions();
        RefreshCommands();
    }

    /// <summary>
    /// Renumbers all rows from 1 in list order, so the displayed positions follow every add, move
    /// or delete.
    /// </summary>
    private void SetPositions()
    {
        var pos = 1;
        foreach (var viewModel in AvailableAusstattungsProdukte)
        {
            viewModel.Position = pos++;
        }
    }

    /// <summary>
    /// Returns false for the last row, which cannot move past the end.
    /// </summary>
    private bool CanMoveDownAusstattungsProdukt(object obj)
    {
        return SelectedAusstattungsProdukt != null && AvailableAusstattungsProdukte.IndexOf(SelectedAusstattungsProdukt) <
                                               AvailableAusstattungsProdukte.Count - 1;
    }

    private void OnMoveDownAusstattungsProdukt(object obj)
    {
        if (SelectedAusstattungsProdukt == null)
        {
            return;
        }

        var indexOfSelectedAusstattungsProdukt = AvailableAusstattungsProdukte.IndexOf(SelectedAusstattungsProdukt);
        AvailableAusstattungsProdukte.Move(indexOfSelectedAusstattungsProdukt, indexOfSelectedAusstattungsProdukt + 1);
        Raumanforderung.MoveAusstattungsProdukt(indexOfSelectedAusstattungsProdukt, indexOfSelectedAusstattungsProdukt + 1);
        SetPositions();
        RefreshCommands();
    }

    private bool CanAddAusstattungsProdukt(object obj)
    {
        return _selectedArticleSelection != null;
    }

    /// <summary>
    /// The new product goes to the end of both lists, with position Count+1 computed before it is
    /// added, and it is then selected.
    /// </summary>
    private void OnAddAusstattungsProdukt(object obj)
    {
        if (SelectedArticleSelection == null)
        {
            return;
        }

        var ausstattungsProdukt = new AusstattungsProdukt(SelectedArticleSelection.Manufacturer,
            SelectedArticleSelection.ArticleNumber);

        // One backend request fetches the texts for the picked article, and its first result fills
        // the new row.
        var articles =
            GetArticleData(new[]
            {
                new ArticleLink(SelectedArticleSelection.Manufacturer, SelectedArticleSelection.ArticleNumber)
            });

        var newAusstattungsProduktViewModel = CreateAusstattungsProduktViewModel(
            articles.First(),
            ausstattungsProdukt,
            AvailableAusstattungsProdukte.Count + 1);

        AvailableAusstattungsProdukte.Add(newAusstattungsProduktViewModel);

        Raumanforderung.FügeAusstattungsProduktHinzu(ausstattungsProdukt);

        SelectedAusstattungsProdukt = newAusstattungsProduktViewModel;
        RefreshCommands();
    }

    /// <summary>
    /// Requires Init to have run; otherwise RalmeriaConfiguration is null and this throws. The backend
    /// URL is set before every call, but the shared retriever is built only on its first use.
    /// </summary>
    private Article[] GetArticleData(IEnumerable<ArticleLink> articelLinks)
    {
        if (RalmeriaConfiguration == null)
        {
            throw new ArgumentNullException("RalmeriaConfiguration");
        }

        ArticleDataRetriever.BackendUrl = RalmeriaConfiguration.RalmeriaBackendUrl;

        return ArticleDataRetriever.Instance
            .GetArticles(articelLinks)
            .ToArray();
    }

    /// <summary>
    /// Each read issues a backend request. An empty string comes back when nothing is selected or
    /// no article is returned, and SingleOrDefault throws if more than one article is returned.
    /// </summary>
    public string ToolTipAddAusstattungsProdukt
    {
        get
        {
            if (_selectedArticleSelection == null)
            {
                return "";
            }

            var selectedArticle = GetArticleData(new[]
            {
                new ArticleLink(_selectedArticleSelection.Manufacturer, _selectedArticleSelection.ArticleNumber)
            }).SingleOrDefault();

            if (selectedArticle == null)
            {
                return "";
            }

            return "Artikel '" + selectedArticle.ShortText1 + " " + selectedArticle.ShortText2 +
                   "' in Ausstattungsliste übernehmen";
        }
    }

    /// <summary>
    /// Fetches all stored products in one request first, then builds the rows in the model's order
    /// with positions 1 to n.
    /// </summary>
    public void Init(RalmeriaConfiguration ralmeriaConfiguration)
    {
        RalmeriaConfiguration = ralmeriaConfiguration;

        _csvImageRepository = new CsvImageRepository(ralmeriaConfiguration.ImageRepositoryPath);
        _imageRepository = new CachedImageRepository(_csvImageRepository,
            new ImageDownloadService(new Uri(ralmeriaConfiguration.ImageSourceUrl)));

        var articles = GetArticleData(
            Raumanforderung.AusstattungsProdukte
                .Select(produkt => new ArticleLink(
                        produkt.Hersteller,
                        produkt.Artikelnummer
                    )
                ));

        var ausstattungsProduktViewModels =
            new List<AusstattungsProduktViewModel>();
        var ausstattungsProdukte = Raumanforderung.AusstattungsProdukte.ToList();

        // Builds one row per stored product. Articles are paired by index when the backend returns
        // the same count; otherwise each product's article is requested on its own.
        for (var i = 0; i < ausstattungsProdukte.Count; i++)
        {
            var article = articles.Length == ausstattungsProdukte.Count
                ? articles[i]
                : GetArticleData(new[]
                {
                    new ArticleLink(ausstattungsProdukte[i].Hersteller, ausstattungsProdukte[i].Artikelnummer)
                }).FirstOrDefault();
            ausstattungsProduktViewModels.Add(CreateAusstattungsProduktViewModel(article, ausstattungsProdukte[i],
                i + 1));
        }

        // Only this new instance gets the change handler, so each later add, remove or move raises
        // a change notification for the property.
        AvailableAusstattungsProdukte = new ObservableCollection<AusstattungsProduktViewModel>(
            ausstattungsProduktViewModels);
        AvailableAusstattungsProdukte.CollectionChanged += AvailableAusstattungsProdukte_CollectionChanged;
    }

    private void AvailableAusstattungsProdukte_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        OnPropertyChanged(true, nameof(AvailableAusstattungsProdukte));
    }

    /// <summary>
    /// Returns null before Init has run, or when the repository yields no image for the article.
    /// </summary>
    public BitmapImage? TryGetImage(ArticleLink articleLink)
    {
        var binaryImage =
            _imageRepository?.Get(new Common.ImageRepository.Contracts.ArticleLink(articleLink.ManufacturerId,
                articleLink.ArticleNumber));
        return ConvertBinaryImageToBitmapImage(binaryImage);
    }

    /// <summary>
    /// OnLoad makes EndInit read the whole stream, so the memory stream can be disposed when the
    /// method returns; Freeze makes the image immutable so it can be used from other threads.
    /// </summary>
    private BitmapImage? ConvertBinaryImageToBitmapImage(BinaryImage? binaryImage)
    {
        if (binaryImage == null)
        {
            return null;
        }

        using var memoryStream = new MemoryStream(binaryImage.Bytes);
        var bitmapImage = new BitmapImage();

        bitmapImage.BeginInit();
        bitmapImage.StreamSource = memoryStream;
        bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
        bitmapImage.EndInit();
        bitmapImage.Freeze();

        return bitmapImage;
    }
}

/// <summary>
/// Turns an article's technical data into display text for two fitting types, and returns an empty
/// string for any other type or when there are no data items.
/// </summary>
public class TechnischeDatenFactory
{
    public static string CreateTechnicalData(Article article)
    {
        var articleItems = article.TechnicalData?.Items;
        if (articleItems == null)
        {
            return "";
        }

        if (articleItems.Armaturentyp?.Value == "ServiceFitting")
        {
            // Two lines joined by a line feed, each giving the key name, a colon, the display
            // value and the unit, for the VerbraucherObererDurchfluss and VerbraucherPMin items.
            return
                $"{articleItems.VerbraucherObererDurchfluss.KeyName}: " +
                $"{articleItems.VerbraucherObererDurchfluss.DisplayValue} {articleItems.VerbraucherObererDurchfluss.Unit}" +
                $"\n" +
                $"{articleItems.VerbraucherPMin.KeyName}: " +
                $"{articleItems.VerbraucherPMin.DisplayValue} {articleItems.VerbraucherPMin.Unit}";
        }

        if (articleItems.Armaturentyp?.Value == "FixedFlowResistor")
        {
            // The display value is prefixed with DN after the key name and a colon; for example, a
            // value of 15 gives DN15.
            return $"{articleItems.Nennweite.KeyName}: DN{articleItems.Nennweite.DisplayValue}";
        }

        return "";
    }
}
