namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    /// <summary>
    /// Marks a flushing component; a flow path that ends at one is a flushing path.
    /// </summary>
    public interface ISpülBauteil
    {
    }

    /// <summary>
    /// Marks a consumer whose flush relevance is fixed by its type and cannot be edited.
    /// </summary>
    public interface IEditSpülRelevanzNotAllowed
    {
    }
}
