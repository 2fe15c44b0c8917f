/*
 * A MessageCollection that also writes the text of each message added on its own to standard
 * error.
 */
using System;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;

namespace Talrovel.Common.UiServices.Fakes
{
  public class FakeMessageCollection : MessageCollection
  {
    protected override void InternalAdd(IMessage message)
    {
      base.InternalAdd(message);
      // Runs even while logging is disabled. Messages from AddRange go through the other overload
      // and are not written out.
      Console.Error.WriteLine(message.Text);
    }
  }
}
