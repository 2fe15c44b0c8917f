/*
 * One finding of the room-book validation: its id, the message, a hint how to mend it, the drawn
 * components it concerns and the room (location code) it belongs to. A fatal finding stops the
 * validator after the rule that reported it.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Raumbuch.Modell.Ortskennzeichnungssystem;

namespace Talrovel.Raumbuch.Validation.Result;

public class RbValidationResultItem
{
    public RbValidationResultItem(RbValidationResultId id, string message, string? hinweis = null,
        CadHandle[]? bauteilHandles = null, Ortskennzeichnung? ortskennzeichnung = null, string? details = null,
        bool isFatalError = false)
    {
        Id = id;
        Message = message;
        Hinweis = hinweis;
        BauteilHandles = bauteilHandles ?? new CadHandle[0];
        Ortskennzeichnung = ortskennzeichnung;
        Details = details;
        IsFatalError = isFatalError;
    }

    public RbValidationResultId Id { get; }
    public string Message { get; }
    public string? Hinweis { get; }
    public CadHandle[] BauteilHandles { get; }
    public Ortskennzeichnung? Ortskennzeichnung { get; }
    public string? Details { get; }
    public bool IsFatalError { get; }

    public bool IsSuccess => Id.ToString().EndsWith("_Success");

    public override string ToString() => Message;
}
