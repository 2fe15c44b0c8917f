/*
 * Reads polygons from a text file and creates a manual horizontal component graphic of type
 * BauteilTyp.DE for each one. The file is a run of blocks. Each block is a line holding the point
 * count n, followed by n lines of X/Y pairs separated by a slash. The numbers are parsed with
 * German number format, so the comma is the decimal separator. The file name comes from the first
 * command argument, or else from a default path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Teigha.Geometry;

using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    [CommandRegistration("LoadPolygonsCommand", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter), Hidden = true)]
    class LoadPolygonsCommand : HeizlastCommand
    {
        private string _Filename;
        private readonly IApplicationFolders _applicationFolders;

        public LoadPolygonsCommand(IApplicationFolders applicationFolders)
        {
            _applicationFolders = applicationFolders;
            IsExecutedAsync = false;
        }

        public override bool GetUserInput()
        {
            // The default is a fixed file in the TalrovelCalculation folder under the application
            // directory.
            _Filename = GetCommandArgs(1, "Filename? ", _applicationFolders.ApplicationDirectory + "\\TalrovelCalculation\\IntersetingPolygons.txt");

            return (string.IsNullOrEmpty(_Filename) == false);
        }

        public override void ExecuteNonInteractive()
        {
            List<string> allLines = new List<string>(File.ReadAllLines(_Filename));

            int index = 0;
            bool weiter = true;

            while (weiter)
            {
                // The file must be well formed: a count that is not a number, or too few point
                // lines, throws, and so does an empty file on reading allLines[0].
                int numPoints = int.Parse(allLines[index]);
                Point3d[] points = new Point3d[numPoints];

                index++;

                for (int i = 0; i < numPoints; i++)
                {
                    string[] values = allLines[index].Split('/');
                    points[i] = new Point3d(double.Parse(values[0], CultureInfo.GetCultureInfo("de-DE").NumberFormat), double.Parse(values[1], CultureInfo.GetCultureInfo("de-DE").NumberFormat), 0);
                    index++;
                }

                HorizontalesBauteilGraphicFactory.CreateManuelleGraphic(BauteilTyp.DE, "", points, null, 0, false);
                // The loop ends once index moves past the last line, so the file must end directly
                // after the last point line of a block.
                weiter = (index < allLines.Count());
            }
        }
    }
}
