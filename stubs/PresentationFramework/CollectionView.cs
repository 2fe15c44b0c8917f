// The field type of 271's copy options (CopyHeizlastEntitiesOptionenViewModel.GebaeudeEinheiten), so that the entity
// repository's scan of the heat-load assembly's types can load it.
namespace System.Windows.Data
{
    public class CollectionView
    {
    }
}
