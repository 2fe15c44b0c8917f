/*
 * Keeps entities in a dictionary keyed by their Id and enumerates the stored values. Add throws on
 * a duplicate Id and Find throws when the Id is absent. AddRange stops at the first duplicate and
 * keeps the elements added before it.
 */
using System.Collections;

namespace Talrovel.Raumbuch.Modell.DDD;

public abstract class Repository<TId, T> : IEnumerable<T> where T : Entity<TId>
{
    private readonly Dictionary<TId, T> _elemente = new Dictionary<TId, T>();

    public IEnumerable<T> Elemente => _elemente.Values;

    public void Remove(TId id)
    {
        _elemente.Remove(id);
    }

    public T Find(TId id)
    {
        return _elemente[id];
    }

    public void Add(T element)
    {
        _elemente.Add(element.Id, element);
    }

    public void AddRange(IEnumerable<T> elements)
    {
        foreach (var element in elements)
        {
            Add(element);
        }
    }

    public void Clear()
    {
        _elemente.Clear();
    }

    public IEnumerator<T> GetEnumerator()
    {
        return _elemente.Values.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return _elemente.Values.GetEnumerator();
    }

    public bool ContainsKey(TId id)
    {
        return _elemente.ContainsKey(id);
    }
}
