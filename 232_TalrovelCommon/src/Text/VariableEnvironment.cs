/*
 * Read-only lookup of variable values by name over a dictionary held by reference, with one shared
 * empty instance.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.Text
{
  public class VariableEnvironment
  {
    private readonly Dictionary<string, string> _identifier2Value;
    private static VariableEnvironment _empty;

    public VariableEnvironment(Dictionary<string, string> identifier2Value) => this._identifier2Value = identifier2Value;

    /// <summary>
    /// Keys come out sorted with the default string comparer.
    /// </summary>
    public IEnumerable<KeyValuePair<string, string>> Mappings => this._identifier2Value.Keys.OrderBy<string, string>((System.Func<string, string>) (k => k)).Select<string, KeyValuePair<string, string>>((System.Func<string, KeyValuePair<string, string>>) (key => new KeyValuePair<string, string>(key, this._identifier2Value[key])));

    public bool ContainsKey(string key) => this._identifier2Value.ContainsKey(key);

    /// <summary>
    /// Throws KeyNotFoundException for an unknown key, so callers check ContainsKey first, as
    /// Substitutor does.
    /// </summary>
    public string this[string key] => this._identifier2Value[key];

    public static VariableEnvironment Empty => VariableEnvironment._empty;

    static VariableEnvironment() => VariableEnvironment._empty = new VariableEnvironment(new Dictionary<string, string>());
  }
}
