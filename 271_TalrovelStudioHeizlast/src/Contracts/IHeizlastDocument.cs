using Talrovel.Interface;
using Talrovel.Interface.DHCI;

namespace Talrovel.Studio.Heizlast.Contracts
{
    /// <summary>
    /// Defines a <see cref="IHeizlastDocument"/>.
    /// </summary>
    public interface IHeizlastDocument
    {
        /// <summary>
        /// Gets a value indicating whether this document is open.
        /// </summary>
        /// <value>
        /// True if this document is open, otherwise false.
        /// </value>
        bool IsOpen { get; }

        /// <summary>
        /// Gets the name of this document.
        /// </summary>
        /// <value>
        /// The name of this document.
        /// </value>
        string FileName { get; }

        /// <summary>
        /// Gets the <see cref="TalrovelBase"/> of this <see cref="IHeizlastDocument"/>.
        /// </summary>
        /// <value>
        /// The <see cref="TalrovelBase"/> of this <see cref="IHeizlastDocument"/>.
        /// </value>
        TalrovelBase TalrovelBase { get; }

        /// <summary>
        /// Gets the <see cref="IDenHH"/> of this <see cref="IHeizlastDocument"/>.
        /// </summary>
        /// <value>
        /// The <see cref="IDenHH"/> of this <see cref="IHeizlastDocument"/>.
        /// </value>
        IDenHH HH { get; }
    }
}
