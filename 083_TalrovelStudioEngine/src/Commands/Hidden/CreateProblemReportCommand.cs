using System;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Engine.Commands.Hidden;

/// <summary>
/// Mit diesem Befehl kann ein Problembericht erstellt werden
/// </summary>
[CommandRegistration("ProblemReport", Hidden = true)]
class CreateProblemReportCommand : StudioCommand
{
    public override void ExecuteNonInteractive()
    {
        // The exception is deliberate so the application's error handling raises a problem report.
        throw new InvalidOperationException("Dies ist ein manuell erstellter Problembericht.");
    }
}
