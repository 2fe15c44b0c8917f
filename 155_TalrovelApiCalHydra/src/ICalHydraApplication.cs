/*
 * Describes how to control a running CalHydra program. It can report whether the program runs and
 * why startup failed, and read the project's state. It can create, open and save projects, and
 * import networks per trade from a file or from a UpwDocument. It returns calculation results as
 * an object, as XML or as an exported file. Show, Hide and SetMenuVisible change the user
 * interface, and Shutdown ends the program.
 */
using Talrovel.Api.ComponentParameter;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Upw;
using System;

namespace Talrovel.Api.CalHydra
{
    public interface ICalHydraApplication
    {
        bool CheckIfCalHydraIsRunning();

        string TryGetStartupErrorMessage();

        bool CalHydraRunning { get; }

        bool ProjectModified { get; }

        string ProjectName { get; }

        Version Version { get; }

        bool Visible { get; }

        void ExportCalculationResult(CalHydraTrade trade, string filename);

        CalculationResult GetCalculationResult(CalHydraTrade trade);

        string GetCalculationResultAsXml(CalHydraTrade trade);

        void Hide();

        void ImportNetwork(CalHydraTrade trade, string filename);

        void ImportNetwork(CalHydraTrade trade, UpwDocument upwDocument, ParameterList parameterList = null);

        void NewProject();

        void OpenProject(string filename);

        void SaveProject(string filename);

        void SaveProject();

        void SetMenuVisible(CalHydraMenuItem menuItem, bool visible);

        void Show();

        void Shutdown();

        void ImportPlanes(Plane[] planes);
    }
}
