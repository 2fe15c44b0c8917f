using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Core.Material.Extensions;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Dpni.Ui.Implementation.Selections
{
    /// <summary>
    /// The article that the product viewer shows: the designed article of the first selected
    /// component that has one. It follows the selection it is made on.
    /// </summary>
    public class ArtikelSelection : INotifyPropertyChanged
    {
        private readonly Selection _selection;

        public ArtikelSelection(Selection selection)
        {
            _selection = selection;
            _selection.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Selection.SelectedBauteile))
                {
                    OnPropertyChanged(nameof(SelectedArtikel));
                }
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ArticleLink SelectedArtikel => _selection.SelectedBauteile.Select(b => b.AusgelegterArtikel).FirstOrDefault(a => a != null)?.ToArticleLink();

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
