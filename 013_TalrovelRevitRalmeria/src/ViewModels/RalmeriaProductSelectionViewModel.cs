/*
 * The product chosen in a ralmeria dialog: its link, texts, documents and image; until one is
 * chosen it shows the text it was made with.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using Talrovel.ralmeria.Export.Contracts;

namespace Talrovel.Revit.Ralmeria.ViewModels
{
    /// <summary>
    /// Every setter raises PropertyChanged, so bindings follow each field. Clear restores the
    /// constructor's state, except that ShortText2 becomes an empty string where the constructor
    /// leaves it null.
    /// </summary>
    public class RalmeriaProductSelectionViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The placeholder shown in ShortText1 while no product is chosen; it is kept so Clear can
        /// put it back.
        /// </summary>
        private readonly string _noProductText;
        private ProductLink _productLink;
        private string _shortText1;
        private string _shortText2;
        /// <summary>
        /// Starts as an empty array, and Clear assigns a new empty one, so bindings can enumerate
        /// it without a null check.
        /// </summary>
        private DocumentReference[] _documentReferences = new DocumentReference[0];
        private ImageSource _productImage;

        public RalmeriaProductSelectionViewModel(string noProductText)
        {
            _noProductText = noProductText;
            _shortText1 = noProductText;
        }

        public ProductLink ProductLink
        {
            get => _productLink;
            // IsValidProduct is computed from ProductLink, so its change is raised here too;
            // without this, a binding to it would keep its old value.
            set { _productLink = value; OnPropertyChanged(); OnPropertyChanged(nameof(IsValidProduct)); }
        }

        public string ShortText1
        {
            get => _shortText1;
            set { _shortText1 = value; OnPropertyChanged(); }
        }

        public string ShortText2
        {
            get => _shortText2;
            set { _shortText2 = value; OnPropertyChanged(); }
        }

        public DocumentReference[] DocumentReferences
        {
            get => _documentReferences;
            set { _documentReferences = value; OnPropertyChanged(); }
        }

        public ImageSource ProductImage
        {
            get => _productImage;
            set { _productImage = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// A product is chosen when its link names a manufacturer and an article.
        /// </summary>
        public bool IsValidProduct => !string.IsNullOrEmpty(ProductLink?.ManufacturerId) && !string.IsNullOrEmpty(ProductLink?.ArticleNumber);

        /// <summary>
        /// Resets through the setters, so each reset raises its own notification: six in all,
        /// counting the one for IsValidProduct.
        /// </summary>
        public void Clear()
        {
            ProductLink = null;
            ShortText1 = _noProductText;
            ShortText2 = "";
            DocumentReferences = new DocumentReference[0];
            ProductImage = null;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling member's name, so the setters pass nothing. For
        /// example, the ShortText1 setter raises the event with "ShortText1".
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
