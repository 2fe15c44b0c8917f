/*
 * Expands $(name) placeholders with values from a VariableEnvironment, then drops the backslashes
 * that escape a dollar sign. Names are first collected from the text, then each one is replaced
 * everywhere by a regex. Unknown names become empty strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Talrovel.Common.Text
{
  public class Substitutor
  {
    private const string Prefix = "$(";
    private const string Suffix = ")";
    private readonly VariableEnvironment _environment;

    public Substitutor(VariableEnvironment environment) => this._environment = environment;

    public string Substitute(string s) => Substitutor.Unescape(this.SubstitutePlaceholders(s));

    private static string Unescape(string s)
    {
      StringBuilder stringBuilder = new StringBuilder();
      bool flag = false;
      foreach (char ch in s)
      {
        // A backslash is held until the next character: before '$' it is dropped, otherwise it is
        // kept. So "\$(x)" becomes "$(x)", "\\" stays "\\", and a trailing backslash is kept.
        if (!flag && (int) ch == 92)
        {
          flag = true;
        }
        else
        {
          if (flag && (int) ch != 36)
            stringBuilder.Append('\\');
          stringBuilder.Append(ch);
          flag = false;
        }
      }
      if (flag)
        stringBuilder.Append('\\');
      return stringBuilder.ToString();
    }

    /// <summary>
    /// Each pass works on the previous result, so a value that contains another collected
    /// placeholder gets expanded too. The evaluator stops '$' in values from being read as regex
    /// substitution syntax.
    /// </summary>
    private string SubstitutePlaceholders(string s) => this.ExtractVariableNames(s).Aggregate<string, string>(s, (System.Func<string, string, string>) ((current, token) => Regex.Replace(current, "(?<!\\\\)" + Regex.Escape("$(" + token + ")"), m => this.GetValue(token))));

    private string GetValue(string key) => this._environment.ContainsKey(key) ? this._environment[key] : string.Empty;

    private IEnumerable<string> ExtractVariableNames(string template)
    {
      if (template == null)
      {
        yield return (string) null;
      }
      else
      {
        int i = 0;
        while (i < template.Length)
        {
          int indexOfPrefix = Substitutor.FindIndexOfPrefix(template, i);
          if (indexOfPrefix == -1)
            break;
          int indexOfSuffix = template.IndexOf(")", indexOfPrefix + "$(".Length, System.StringComparison.InvariantCulture);
          if (indexOfSuffix == -1)
            break;
          string str = template.Substring(indexOfPrefix + "$(".Length, indexOfSuffix - indexOfPrefix - "$(".Length);
          // A prefix right after a backslash is escaped and yields no name, but the scan still
          // moves past its ')'.
          if (indexOfPrefix <= 0 || template[indexOfPrefix - 1] != '\\')
            yield return str;
          i = indexOfSuffix + ")".Length;
        }
      }
    }

    private static int FindIndexOfPrefix(string s, int startIndex)
    {
      int startIndex1 = startIndex;
      while (startIndex1 < s.Length)
      {
        int num = s.IndexOf("$(", startIndex1, System.StringComparison.InvariantCulture);
        // A "$(" right after a '$' is skipped, so "$$(x)" yields no name. Results of -1 and 0 also
        // return here.
        if (num <= 0 || (int) s[num - 1] != (int) "$("[0])
          return num;
        startIndex1 = num + "$(".Length;
      }
      return -1;
    }
  }
}
