using System;
using System.Collections.Generic;

namespace Talrovel.Common.Collections
{
  /// <summary>
  /// Defines a cache for a couple of (key, value) pairs. The values are computed on-demand.
  /// </summary>
  /// <typeparam name="TKey">Specifies the type of the keys.</typeparam>
  /// <typeparam name="TValue">Specifies the type of the values.</typeparam>
  public class Cache<TKey, TValue>
  {
    private bool _isCachingEnabled;
    private readonly Dictionary<TKey, TValue> _dictionary = new Dictionary<TKey, TValue>();

    private bool IsCachingEnabled
    {
      get => this._isCachingEnabled;
      set
      {
        if (this._isCachingEnabled == value)
          return;
        lock (this._dictionary)
        {
          this._isCachingEnabled = value;
          this._dictionary.Clear();
        }
      }
    }

    /// <summary>Gets a value.</summary>
    /// <param name="key">The key.</param>
    /// <param name="computeValue">The function that is used to compute the value that is associated
    /// with the key.</param>
    /// <returns>The value.</returns>
    public TValue GetValue(TKey key, Func<TValue> computeValue)
    {
      if (!this.IsCachingEnabled)
        return computeValue();
      TValue obj;
      lock (this._dictionary)
      {
        if (this._dictionary.TryGetValue(key, out obj))
          return obj;
      }
      obj = computeValue();
      lock (this._dictionary)
      {
        if (!this._dictionary.ContainsKey(key))
          this._dictionary.Add(key, obj);
      }
      return obj;
    }

    /// <summary>
    /// Checks whether the key is referenced in the dictionary.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns>true when the key is included in the dictionary, otherwise false.</returns>
    public bool ContainsKey(TKey key)
    {
      lock (this._dictionary)
        return this._dictionary.ContainsKey(key);
    }

    /// <summary>
    /// Creates a block within which the cache runs in caching mode.
    /// </summary>
    /// <returns>A disposable object.</returns>
    public IDisposable CreateCachingBlock() => (IDisposable) new Cache<TKey, TValue>.CachingBlock(this);

    /// <summary>Manages the cache within a using block.</summary>
    private class CachingBlock : IDisposable
    {
      private readonly Cache<TKey, TValue> _cache;
      private readonly bool _oldIsCachingEnabled;

      /// <summary>Initializes a new instance of the CachingBlock class.</summary>
      /// <param name="cache">The cache.</param>
      public CachingBlock(Cache<TKey, TValue> cache)
      {
        this._cache = cache;
        this._oldIsCachingEnabled = this._cache.IsCachingEnabled;
        this._cache.IsCachingEnabled = true;
      }

      public void Dispose() => this._cache.IsCachingEnabled = this._oldIsCachingEnabled;
    }
  }
}
