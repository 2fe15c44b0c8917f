/*
 * Wraps a name as a serializable value whose text, equality and hash all come from that name.
 * Equality is ordinal and case-sensitive, and a null name hashes to zero.
 */
using System;

namespace Talrovel.Common.Text;

[Serializable]
public class Tag
{
  private readonly string _name;

  public override string ToString()
  {
    return _name;
  }

  public Tag(string name)
  {
    this._name = name;
  }

  public override bool Equals(object obj)
  {
    var otherTag = obj as Tag;
    if (otherTag == null)
    {
      return false;
    }

    var otherTagName = otherTag._name;
    return string.Equals(this._name, otherTagName);
  }

  public override int GetHashCode()
  {
    return (_name == null) ? 0 : _name.GetHashCode();
  }
}
