/*
 * Base for model objects whose Id is fixed at construction.
 */
namespace Talrovel.Raumbuch.Modell.DDD;

public class Entity<T>
{
    protected Entity(T id)
    {
        Id = id;
    }

    public T Id { get; }
}
