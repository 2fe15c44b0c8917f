/*
 * Disposable logger contract that writes format strings with params arguments and uses Indent and
 * Unindent to shift the output.
 */
using System;

namespace Talrovel.Core.Hydraulic.Services.Logger
{
    public interface ILogger : IDisposable
    {
        void WriteLine(string format, params object[] arguments);
        void Indent();
        void Unindent();
    }
}
