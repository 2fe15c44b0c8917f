/*
 * Where the family generation writes its messages (Revit failures, parameters it could not create).
 */
namespace Talrovel.Revit.Families.Contracts
{
    public interface ILogWriter
    {
        void LogMessage(string message);

        void LogMessage(string format, params object[] args);
    }
}
