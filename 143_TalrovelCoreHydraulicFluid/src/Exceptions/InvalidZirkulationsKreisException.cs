using Talrovel.Common.Exceptions;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Fluid.Exceptions;

/// <summary>
/// Exception welche einen nicht validen ZirkulationsKreis symbolisiert
/// </summary>
[Serializable]
public class InvalidZirkulationsKreisException : TalrovelException, IHasCadHandles
{
    /// <summary>
    /// Der verursachende ZirkulationsKreis der Exception
    /// </summary>
    public IZirkulationsKreis ZirkulationsKreis { get; }

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="errorObject">Der Fehlerkreis</param>
    /// <param name="message">message</param>
    /// <param name="innerException">Inner Exception</param>
    public InvalidZirkulationsKreisException(IZirkulationsKreis errorObject, DitaText message, Exception? innerException = null) : base(message, innerException)
    {
        // The circuit is kept so GetHandles can return the CAD handles of all its sections, with
        // duplicates removed.
        ZirkulationsKreis = errorObject;
    }

    /// <inheritdoc />
    public virtual IEnumerable<string> GetHandles() => ZirkulationsKreis.Teilstrecken.SelectMany(ts => ts.GetHandles()).Distinct();
}
