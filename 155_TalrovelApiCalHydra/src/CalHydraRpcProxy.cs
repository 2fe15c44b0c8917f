/*
 * Implements ICalHydraApplication by forwarding each call as a gRPC request to a CalHydra process
 * on a loopback port. Construction opens the channel, starts the two shared event listeners and
 * subscribes to them, then blocks until the remote side reports it is running. Their events are
 * re-raised through this object's CalculationStateChanged and MessageCollectionChanged. Trade
 * values are translated to the protocol enum before every request that takes one, and network and
 * parameter objects are serialized to XML strings for transfer. Disposing stops the listeners and
 * asks the remote program to shut down.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Xml;
using CalHydraProtoBuf;
using Talrovel.Api.CalHydra.JALLAZO.CalculationStateChanged;
using Talrovel.Api.CalHydra.JALLAZO.MessageCollectionChanged;
using Talrovel.Api.ComponentParameter;
using Talrovel.Api.ComponentParameter.Persistence;
using Talrovel.Api.Hydraulic;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Persistence;
using Grpc.Net.Client;

namespace Talrovel.Api.CalHydra
{
    public class CalHydraRpcProxy : ICalHydraApplication
    {
        private readonly CalHydraProtoBufService.CalHydraProtoBufServiceClient _calHydraClient;
        private readonly GrpcChannel _channel;
        private System.Threading.Tasks.Task? _shutdownTask;

        public CalHydraRpcProxy(int port)
        {
            // Send and receive limits are set to the same byte count; a message above it makes the
            // gRPC call fail with an exception.
            var clientOptions = new GrpcChannelOptions { MaxReceiveMessageSize = 67108864, MaxSendMessageSize = 67108864 };
            var channel = GrpcChannel.ForAddress($"http://localhost:{port}", clientOptions);
            _channel = channel;
            _calHydraClient = new CalHydraProtoBufService.CalHydraProtoBufServiceClient(channel);
            // The listeners are reached through the static Instance member, so every proxy in this
            // process shares the same two listener objects.
            CalculationStateChangedClient.Instance.StartListenerTask();
            CalculationStateChangedClient.Instance.CalculationStateChanged += OnCalculationStateChanged;
            MessageCollectionChangedClient.Instance.StartListenerTask();
            MessageCollectionChangedClient.Instance.MessageCollectionChanged += OnMessageCollectionChanged;
            // Called last so the event handlers are already attached when the program comes up; it
            // blocks the constructing thread, with no timeout, until CalHydraRunning turns true.
            WaitForConnection();
        }

        public bool CalHydraRunning
        {
            get
            {
                // Any failure, such as the process not yet listening or already gone, is reported
                // as false; this lets WaitForConnection and GetCalculationResultAsXml poll without
                // catching exceptions.
                try
                {
                    return _calHydraClient.GetCalHydraRunning(new Empty()).Value;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Unlike CalHydraRunning, these properties let a failed call surface as an exception from
        /// the gRPC client.
        /// </summary>
        public bool ProjectModified => _calHydraClient.GetProjectModified(new Empty()).Value;

        public string ProjectName => _calHydraClient.GetProjectName(new Empty()).Value;

        /// <summary>
        /// The version travels as text and is parsed by System.Version, which throws if the string
        /// is not in dotted numeric form.
        /// </summary>
        public Version Version => new Version(_calHydraClient.GetVersion(new Empty()).Value);

        public bool Visible => _calHydraClient.GetVisible(new Empty()).Value;

        /// <summary>
        /// Gibt genutzte Ressourcen wieder frei und schließt die CalHydra-Applikation. 
        /// </summary>
        public void Dispose()
        {
            CalculationStateChangedClient.Instance.Dispose();
            MessageCollectionChangedClient.Instance.Dispose();
            Shutdown();
            _shutdownTask?.ContinueWith(_ => _channel.Dispose());
        }

        /// <summary>
        /// Exportiert die Berechnungsergebnisse eines Gewerkes in eine XML-Datei (wie der Hydraulische Raport).
        /// </summary>
        /// <param name="trade">Gewerk</param>
        /// <param name="filename">Pfad der zu schreiben Datei</param>
        public void ExportCalculationResult(CalHydraTrade trade, string filename)
        {
            _calHydraClient.ExportCalculationResultToFile(new ImExportMessage { Trade = ConvertTrade(trade), Filename = filename });
        }

        public CalculationResult? GetCalculationResult(CalHydraTrade trade)
        {
            // Returns null in three cases: the program is not running, it sends an empty result,
            // or any step throws, from trade conversion through XML parsing to deserialization.
            // The exception is only written to the trace output.
            try
            {
                string? calculationResultAsXml = GetCalculationResultAsXml(trade);
                if(string.IsNullOrEmpty(calculationResultAsXml))
                {
                    return null;
                }

                var doc = new XmlDocument();
                doc.LoadXml(calculationResultAsXml);
                var resultSerializer = new CalculationResultSerializer();
                return resultSerializer.Deserialize(doc);
            }
            catch(Exception exception)
            {
                Trace.WriteLine("*** Fehler bei GetCalculationResult :");
                Trace.WriteLine(exception);
                return null;
            }
        }

        /// <summary>
        /// Berechnungsergebnisse eines Gewerkes abfragen. Das Berechnungsergebnis wird als XML-Datei (wie der Hydraulische Raport)
        /// zurückgegeben.
        /// </summary>
        /// <param name="trade">Gewerk</param>
        /// <returns>Berechnungsergebnis im XML-Format (wie der Hydraulische Raport)</returns>
        public string? GetCalculationResultAsXml(CalHydraTrade trade)
        {
            // Checked first because CalHydraRunning is the one call here that cannot throw, so a
            // stopped program yields null instead of a gRPC exception.
            if(!CalHydraRunning)
            {
                return null;
            }

            string result = _calHydraClient.ExportCalculationResult(new TradeMessage { Trade = ConvertTrade(trade) }).Value;
            return result;
        }

        /// <summary>
        /// Versteckt das Hauptfenster der CalHydra-Applikation.
        /// </summary>
        public void Hide() => _calHydraClient.Hide(new Empty());

        /// <summary>
        /// Importiert ein Projekt aus der angegebenen Datei.
        /// </summary>
        /// <param name="trade">Gewerk</param>
        /// <param name="filename">Dateipfad</param>
        public void ImportNetwork(CalHydraTrade trade, string filename)
        {
            _calHydraClient.ImportNetworkFromFile(new ImExportMessage { Filename = filename, Trade = ConvertTrade(trade) });
        }

        /// <summary>
        /// Importiert ein Projekt welches über Upw und ParameterListe beschrieben wird
        /// </summary>
        /// <param name="trade">Gewerk</param>
        /// <param name="upwDocument">Upw</param>
        /// <param name="parameterList">Parameterliste</param>
        public void ImportNetwork(CalHydraTrade trade, UpwDocument upwDocument, ParameterList? parameterList = null)
        {
            var converter = new ComponentParameterSerializer();
            string upwXml = UpwXmlSerializer.SaveUpwToXml(upwDocument);
            // Without a parameter list an empty string is sent in the Paramater field, so only the
            // Upw XML carries content.
            string parameterListXml = parameterList != null ? converter.SaveToXml(parameterList) : string.Empty;

            var importMessage = new ImportMessage { Upw = upwXml, Paramater = parameterListXml, Trade = ConvertTrade(trade) };
            _calHydraClient.ImportNetwork(importMessage);
        }

        /// <summary>
        /// Erzeugt neue, leere Projekt.
        /// </summary>
        public void NewProject() => _calHydraClient.NewProject(new Empty());

        /// <summary>
        /// Öffnet ein Projekt.
        /// </summary>
        public void OpenProject(string filename)
        {
            _calHydraClient.OpenProject(new StringMessage { Value = filename });
        }

        /// <summary>
        /// Speichern des Projekts im angegeben Dateipfad.
        /// </summary>
        public void SaveProject(string filename)
        {
            _calHydraClient.SaveProjectAs(new StringMessage { Value = filename });
        }

        /// <summary>
        /// Speichern des Projekts.
        /// </summary>
        public void SaveProject() => _calHydraClient.SaveProject(new Empty());

        /// <summary>
        /// Ändert die Sichtbarkeit von nicht benötigten Menüpunkten
        /// </summary>
        public void SetMenuVisible(CalHydraMenuItem menuItem, bool visible)
        {
            // The cast maps by numeric value, so each member of CalHydraMenuItem must keep the
            // same number as its counterpart in the protocol enum.
            var args = new MenuItemMessage { Menuitem = (CalHydraProtoBuf.CalHydraMenuItem)menuItem, Visible = visible };
            _calHydraClient.SetMenuVisible(args);
        }

        /// <summary>
        /// Zeigt das Hauptfenster der CalHydra-Applikation an.
        /// </summary>
        public void Show() => _calHydraClient.Show(new Empty());

        /// <summary>
        /// Schleißt die CalHydra-Applikation. 
        /// </summary>
        public void Shutdown()
        {
            CalculationStateChangedClient.Instance.Dispose();
            MessageCollectionChangedClient.Instance.Dispose();
            // The call is started but not awaited, so Shutdown returns before the remote program
            // has answered or exited.
            _shutdownTask = _calHydraClient.ShutdownAsync(new Empty()).ResponseAsync;
        }

        /// <summary>
        /// Importiert die Etagen in Form von Ebenen aus dem Hydr. Vorentwurf
        /// </summary>
        /// <param name="planes">Hydr. Vorentwurf</param>
        public void ImportPlanes(Plane[] planes)
        {
            var planeMessages = new PlanesMessage();
            // Each Plane contributes only its height and name; an empty array sends an empty
            // PlanesMessage.
            planeMessages.Planes.AddRange(planes.Select(p => new PlaneMessage { Height = p.Height, Name = p.Name }));
            _calHydraClient.ImportPlanes(planeMessages);
        }

        /// <summary>
        /// Every public method taking a trade calls this before building its request, so an
        /// unlisted value throws and nothing is sent.
        /// </summary>
        private CalHydraProtoBuf.CalHydraTrade ConvertTrade(CalHydraTrade trade)
        {
            switch(trade)
            {
                case CalHydraTrade.PotableWater:
                    return CalHydraProtoBuf.CalHydraTrade.Potablewater;
                case CalHydraTrade.WasteWater:
                    return CalHydraProtoBuf.CalHydraTrade.Wastewater;
                case CalHydraTrade.Heating:
                    return CalHydraProtoBuf.CalHydraTrade.Heating;
                default:
                    throw new Exception($"Ungültiges Gewerk '{trade}'.");
            }
        }

        /// <summary>
        /// Re-raises the listener's event to this proxy's subscribers; with none attached the
        /// arguments are dropped.
        /// </summary>
        private void OnCalculationStateChanged(CalculationStateChangedEventArgs args)
        {
            CalculationStateChanged?.Invoke(args);
        }

        private void OnMessageCollectionChanged(MessageCollectionChangedEventArgs args)
        {
            MessageCollectionChanged?.Invoke(args);
        }

        private void WaitForConnection()
        {
            // Polls once per second, and each attempt is a full GetCalHydraRunning request.
            while(!CalHydraRunning)
            {
                Thread.Sleep(1000);
            }
        }

        public event CalculationStateChangedHandler? CalculationStateChanged;

        public event MessageCollectionChangedHandler? MessageCollectionChanged;
    }
}
