/*
 * In its input step the command asks the user actions to start the "VBDialog" command, and on
 * execution it calls ExecuteInCache with the edit values' node id. Its command string appends the
 * node id, position and macro file name, separated by spaces; a null Position adds an empty field.
 * GetMacroFileName searches the project for a document whose full path under the service root
 * equals MacroFileName. If one is found, it returns that name relative to the drawing root;
 * otherwise it returns an empty string.
 */
using System;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.VB.MacroModel;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.DomainTypes;
using Talrovel.Studio.Engine.Services;
using Talrovel.Studio.Workflow;
using Talrovel.Studio.Services;
using Talrovel.Studio.ServicesCatalog.Files;
using Talrovel.Studio.ServicesCatalog.Macros;
using Talrovel.Studio.VB;
using Talrovel.Studio.VB.Properties;
using Talrovel.Util;
using Talrovel.Util.Diagnostics;
using Talrovel.Util.Exceptions;
using System.Windows;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi.Commands
{
    /// <summary>
    /// VB-Macro in postion einfügen.
    /// </summary>
    public class RunMacroRelativeCommand : CadApiCommand
    {
        /// <summary>
        /// position of insertpoint
        /// </summary>
        public Point3d? Position { get; set; }

        public string MacroFileName { get; set; }

        public RunMacroRelativeCommand(IProjectServices projectServices)
        {
            // MacroFileName starts as an empty string rather than null, so GetMacroFileName still
            // runs the document search by default.
            MacroFileName = "";
        }

        public override void GetUserInput(ref bool Cancel)
        {
            cadDocument.CadUserActions.StartNextCommand("VBDialog",false);
        }

        public override void ExecuteNonInteractive()
        {
            ExecuteInCache(EditValues.NodeId);
        }

        public override string ToCommandString()
        {
            return base.ToCommandString() + " " + EditValues.NodeId + " " + Position + " " + MacroFileName;
        }

        public string GetMacroFileName()
        {
            if (MacroFileName != null)
            {
                var macroDocument =
                    ProjectServices.FindFirstDocument(d => d.GetFullPath(Environment.ENV_NAME_SERVICEROOT) == MacroFileName);
                if (macroDocument != null)
                {
                    return Talrovel.Studio.Engine.IO.Util.PathRelative(Environment.GetValue(Environment.ENV_NAME_DRAWINGROOT), MacroFileName);
                }
                return "";
            }
            return "";
        }

    }
}
