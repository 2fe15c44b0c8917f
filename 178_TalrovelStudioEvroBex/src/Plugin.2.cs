/*
 * Once plugins have loaded, the plugin runs the base handler and then registers three entries with
 * the injected external applications repository: a plain application entry, then an
 * SDMTResolveFileName object and an InfoFileUpdater object, both built from "Telviro KB2" and
 * ".kb2" arguments.
 */
using Talrovel.Studio.Engine.PluginModel;
using Microsoft.Practices.Unity;
using Talrovel.Studio.ExternalTools.Model;
using Talrovel.Studio.Plugin.WebSelektor.RunSelectionTasks;

namespace Talrovel.Studio.EvroBex
{
    public class Plugin : PluginBase
    {
        /// <summary>
        /// Unity fills this property by injection, and OnPluginsLoaded uses it with no null check,
        /// so injection must happen before that call.
        /// </summary>
        [Dependency]
        public ExternalApplicationsRepository ExternalApps { get; set; }

        public override void OnPluginsLoaded()
        {
            base.OnPluginsLoaded();
            // The tool's Name and Path are both "Telviro KB2", the same string passed to the two
            // helpers below.
            ExternalApps.RegisterApp(new ExternalApplication { Name = "Telviro KB2", Path = "Telviro KB2" });
            // Besides the ".kb2" input group, this call passes "*.xml" patterns after the "Outbox"
            // label and "*.kb2" patterns after the "Input" label.
            ExternalApps.RegisterApp(new SDMTResolveFileName(
                new[] { ProjectVariable.Input },
                "KB2",
                "Telviro KB2",
                new[] { ".kb2" },
                new[] { false },
                    "Outbox",
                new[] { "*.xml" },
                "*.xml",
                new[] { ".xml" },
                new[] { false },
                null,
                "Input",
                new[] { "*.kb2" },
                "*.kb2",
                new[] { true }));
            // "telviro.xml" appears both inside an array and as a single string, and the
            // Input/"KB2"/".kb2" group is passed twice.
            ExternalApps.RegisterApp(new InfoFileUpdater(
                new[] { ProjectVariable.Input },
                "KB2",
                "Telviro KB2",
                new[] { ".kb2" },
                new[] { false },
                new[] { "telviro.xml" },
                new[] { true },
                "telviro-info",
                new[] { ProjectVariable.Input },
                "KB2",
                "Telviro KB2",
                new[] { ".kb2" },
                new[] { false },
                "telviro.xml",
                null,
                null,
                "Input",
                new[] { ".kb2" },
                new[] { true },
                false,
                false));
        }
    }
}
