/*
 * Declares interfaces for invoking code by string or by parameterless delegate, passing host
 * details, and seeding fields from name-value pairs.
 */
using System;
using System.Runtime.Remoting.Lifetime;
using System.Security.Policy;
using System.Collections.Generic;
using System.Windows.Forms;

namespace evrilix.CSharpScript.Utilities
{
  public interface ICSharpDomainProxy
  {
    void Invoke(string mi);
    void InitializeHostApplications(string hostName, Object dispatch, uint pid);
    void Invoke(InvokeDelegate invokeDelegate);
  }

  public interface ICSharpDomainFieldInitializerProxy
  {
    /// <summary>
    /// Being a list, this lets callers pass duplicate names and keep their order.
    /// </summary>
    void InitializeFields(List<KeyValuePair<string, object>> fieldValues);
  }

  public delegate void InvokeDelegate();
}
