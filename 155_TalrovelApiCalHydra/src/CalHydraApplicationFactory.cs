/*
 * Starts a CalHydra process for a chosen installed version and returns a gRPC proxy that talks to
 * it over a loopback port. The version-taking overload reserves a free port and puts it with the
 * mode word on the command line. It then starts the executable and hands the same port to
 * CalHydraRpcProxy, whose constructor blocks until the process answers. The parameterless overload
 * first lists the installed versions within the fixed bounds and asks the user through
 * VersionDialog only when there is not exactly one. The caller owns the returned proxy and must
 * dispose it, which also shuts the process down.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Talrovel.Api.CalHydra
{
    using VersionSelector;

    /// <summary>
    /// Klasse zum erzeugen einer CalHydra Applikation
    /// </summary>
    public static class CalHydraApplicationFactory
    {
        /// <summary>
        /// VersionSelector zum auswählen der zu startenden CalHyda Version.
        /// Die Oberen und Unteren Grenzen der zu startenden Versionen müssen hier eingetragen werden. 
        /// Außerdem muss beim erstellen eines neuen Releases die Applicationsmanifest korrekt geschrieben werden
        /// Alle dafür notwendigen DLLs und EXEs müssen ins Talrovel.Api.CalHydra Projekt aufgenommen werden und relativ auf die 
        /// References zeigen damit alle lauffähigen Versionen auf den selben Referenzen wie das Talrovel.Api.CalHydra Projekt
        /// </summary>
        private static readonly Version MinimalCalHydraVersion = new Version(25, 0);
        /// <summary>
        /// Passed with MinimalCalHydraVersion as the bounds to CalHydraVersions.GetVersions; the
        /// 999 components place this bound above every build and revision of 25.0 up to 999.999.
        /// </summary>
        private static readonly Version MaximalCalHydraVersion = new Version(25, 0, 999, 999);

        /// <summary>
        /// <para>Erzeugt eine neue Instanz der CalHydra-Applikation. </para>
        /// Vor Beendigung der CalHydra-Applikation muss das Dispose-Pattern angewendet werden:
        /// <example>
        /// using(ICalHydraApplication calHydra = CalHydraApplicationFactory.CreateCalHydraApp())
        /// {
        ///     
        /// }
        /// </example>
        /// </summary>
        /// <param name="calHydraVersion">CalHydra-Version</param>
        /// <param name="additionalCommandLineArgs">Zusätzliche Übergabeparameter beim Starten der CalHydra-Applikation</param>
        public static ICalHydraApplication CreateCalHydraApp(CalHydraVersion calHydraVersion, string? additionalCommandLineArgs = null)
        {
            // The port is picked before the process starts because the same number goes both onto
            // the command line and into the proxy's channel address.
            var tcpPort = GetFreeTcpPort();
            const string mode = "GRPC";
            // For port 51234 and additional arguments "-x" the line becomes "GRPC 51234 -x"; null
            // or empty extras leave "GRPC 51234" with no trailing space.
            string commandLineArgs = $"{mode} {tcpPort}";
            if(!string.IsNullOrEmpty(additionalCommandLineArgs))
            {
                commandLineArgs = commandLineArgs + " " + additionalCommandLineArgs;
            }

            using var process = Process.Start(calHydraVersion.FileName, commandLineArgs);//aufruf hier auf jeden Fall mit der .FileName Parameter, da alle drei VersionSelector den gleichen Namen abfragen
            // Process.Start does not wait for the program to listen, but the proxy constructor
            // polls until it does, so this return blocks until CalHydra answers.
            try
            {
                return new CalHydraRpcProxy(tcpPort);
            }
            catch
            {
                if(process != null && !process.HasExited)
                {
                    process.Kill();
                }
                throw;
            }
        }

        /// <summary>
        /// <para>Erzeugt eine neue Instanz der CalHydra-Applikation. Die Version der zu startenden CalHydra-Applikation wird über einen Dialog
        /// abgefragt.</para>
        /// Vor Beendigung der CalHydra-Applikation muss das Dispose-Pattern angewendet werden:
        /// <example>
        /// using(ICalHydraApplication calHydra = CalHydraApplicationFactory.CreateCalHydraApp())
        /// {
        ///     
        /// }
        /// </example>
        /// </summary>
        /// <param name="additionalCommandLineArgs">Zusätzliche Übergabeparameter beim Starten der CalHydra-Applikation</param>
        /// <returns>
        /// Instanz der CalHydraApplikation. Wenn der Versionsauswahldialog abgebrochen wird, wird <c>null</c>
        /// zurückgegeben
        /// </returns>
        public static ICalHydraApplication? CreateCalHydraApp(string? additionalCommandLineArgs = null)
        {
            var installedVersions = GetCalHydraVersions();

            // With exactly one installed version no dialog is shown. With none or several the
            // dialog opens, and with none its start button stays disabled, so only cancelling, and
            // thus null, is possible.
            if(installedVersions.Length == 1)
            {
                return CreateCalHydraApp(installedVersions[0], additionalCommandLineArgs);
            }

            var versionDialog = new VersionDialog(installedVersions);
            // ShowDialog returns true only when the start button or a double click set
            // DialogResult; cancelling or closing the window yields false and this method returns
            // null.
            if(versionDialog.ShowDialog() == true)
            {
                return CreateCalHydraApp(versionDialog.SelectedCalHydraVersion!, additionalCommandLineArgs);
            }

            return null;
        }
        /// <summary>
        /// Gibt die installierten CalHydra Applikationen zurück
        /// </summary>
        public static CalHydraVersion[] GetCalHydraVersions()
        {
            var installedVersions = CalHydraVersions.GetVersions(MinimalCalHydraVersion, MaximalCalHydraVersion).ToArray();
            return installedVersions;
        }

        /// <summary>
        /// Liefert einen freien Tcp-Port
        /// </summary>
        private static int GetFreeTcpPort()
        {
            // Binding to port 0 on loopback makes the operating system assign a free port; the
            // listener is stopped right after reading it so the started process can bind that port
            // itself.
            var tcpListener = new TcpListener(IPAddress.Loopback, 0);
            tcpListener.Start();
            var port = ((IPEndPoint)tcpListener.LocalEndpoint).Port;
            tcpListener.Stop();
            return port;
        }
    }
}
