/*
 * A named message group that can be ordered against other groups through IComparable.
 */
namespace Talrovel.Messages.Contracts
{
    using System;

    public interface IMessageGroup : IComparable
    {
        string DisplayName { get; }
    }
}
