/*
 * Declares an attribute type that has no members and carries no data.
 */
using System;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.Engine
{
  public class StudioAssemblyAttribute : Attribute
  {
    public StudioAssemblyAttribute()
    {
    }
  }
}
