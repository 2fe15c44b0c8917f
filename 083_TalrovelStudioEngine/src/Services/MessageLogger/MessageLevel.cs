/*
 * Severity of a logged message, ordered from Information through Warning to Error.
 */
namespace Talrovel.Studio.Engine.Services.MessageLogger
{
    public enum MessageLevel
    {
        Information, 
        Warning, 
        Error
    }
}
