using CalHydraProtoBuf;
using Talrovel.Api.CalHydra.VersionSelector;
using Grpc.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Talrovel.Api.CalHydra.Rpc;

#region BC8093: Create CalHydraApplicationFactory

/// <summary>
/// Provides a factory for creating and managing instances of <see cref="ICalHydraApplication"/>.
/// </summary>
public static class CalHydraApplicationFactory
{
    /// <summary>
    /// Minimal required CalHydra version. 
    /// </summary>
    static readonly Version MinimalCalHydraVersion = new(26, 0, 0, 0);

    /// <summary>
    /// Maximal supported CalHydra version.
    /// </summary>
    static readonly Version MaximalCalHydraVersion = new(26, 0, 999, 999);

    /// <summary>
    /// Creates a new instance of the CalHydra application with the specified version and optional additional command-line arguments.
    /// </summary>
    /// <param name="calHydraVersion">The CalHydra version to use for the application.</param>
    /// <param name="additionalCommandLineArgs">Optional additional command-line arguments to pass when launching the application.</param>
    /// <returns>An instance of <see cref="ICalHydraApplication"/> representing the created CalHydra application.</returns>
    /// <exception cref="InvalidOperationException" />
    public static ICalHydraApplication CreateCalHydraApp(
        CalHydraVersion calHydraVersion,
        string additionalCommandLineArgs = null)
    {
        var serverName = "GRPC";
        var port = GetFreeTcpPort();

        string commandLine = $"{serverName} {port}";
        if (!string.IsNullOrEmpty(additionalCommandLineArgs))
        {
            commandLine += " " + additionalCommandLineArgs;
        }

        Process.Start(calHydraVersion.FileName, commandLine);

        return new CalHydraRpcProxy(port);
    }

    /// <summary>
    /// Creates a new instance of the CalHydra application with an optional version selection and additional command-line arguments.
    /// </summary>
    /// <remarks>If multiple CalHydra versions are available, this method prompts the user to select
    /// a version. If only one version is available, it is selected automatically. If no version is selected,
    /// the method returns <see langword="null"/>.</remarks>
    /// <param name="additionalCommandLineArgs">An optional string containing additional command-line arguments to pass when launching the application. Can be <see langword="null"/> to indicate no additional arguments.</param>
    /// <returns>An instance of <see cref="ICalHydraApplication"/> representing the created CalHydra application, or <see langword="null"/> if no version is selected or the operation is cancelled.</returns>
    public static ICalHydraApplication CreateCalHydraApp(string additionalCommandLineArgs = null)
    {
        var versions = GetCalHydraVersions();

        if (versions.Length == 1)
        {
            // If only one version is available, use it directly
            return CreateCalHydraApp(versions[0], additionalCommandLineArgs);
        }

        if (VersionSelectorService.ShowDialog(versions, out CalHydraVersion selectedDialogVersion))
        {
            return CreateCalHydraApp(selectedDialogVersion, additionalCommandLineArgs);
        }

        return null;
    }

    /// <summary>
    /// Retrieves an array of available CalHydra version objects within the specified supported version range.
    /// </summary>
    /// <returns>An array of <see cref="CalHydraVersion"/> objects representing the available CalHydra versions. The array is
    /// empty if no versions are available.</returns>
    public static CalHydraVersion[] GetCalHydraVersions() =>
       CalHydraVersions.GetVersions(MinimalCalHydraVersion,MaximalCalHydraVersion).ToArray();

    /// <summary>
    /// Gets an available TCP port number on the local machine by briefly starting and stopping a TCP listener.
    /// </summary>
    /// <remarks>The returned port is determined after the listener stops, so there is a small window
    /// during which another process could bind to the same port. This method is useful when you need to reserve a free
    /// port for subsequent use.</remarks>
    /// <returns>An integer representing the port number of a free TCP port on the loopback interface.</returns>
    private static int GetFreeTcpPort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}

#endregion

#region BC8124: Create CalHydraRpcProxy

/// <summary>
/// Provides a proxy for interacting with CalHydra via a remote procedure call (RPC) using gRPC.
/// Implements the ICalHydraApplication interface for application-level operations
/// </summary>
/// <param name="port">The TCP port on which the gRPC service is hosted. The client connects to the CalHydra service using this port.</param>
public class CalHydraRpcProxy : ICalHydraApplication, IDisposable
{
    private readonly CalHydraProtoBufService.CalHydraProtoBufServiceClient _calHydraClient;

    private Channel _channel;

    #region Init

    /// <inheritdoc />
    public CalHydraRpcProxy(int port)
    {
        // Define gRPC Channel Options
        var channelOptions = new List<ChannelOption>
        {
           new ChannelOption("grpc.max_receive_message_length", 67108864), // 64 MB
           new ChannelOption("grpc.max_send_message_length", 67108864) // 64 MB
       };

        //Create gRPC-Channel with gRPC-Options
        var channel = _channel = new Grpc.Core.Channel(
            target: $"localhost:{port}",
            credentials: Grpc.Core.ChannelCredentials.Insecure,
            options: channelOptions
        );

        _calHydraClient = new CalHydraProtoBufService.CalHydraProtoBufServiceClient(channel);

        _calHydraClient = new CalHydraProtoBufService.CalHydraProtoBufServiceClient(channel);
        JALLAZO.CalculationStateChanged.CalculationStateChangedClient.Instance.StartListenerTask();
        JALLAZO.CalculationStateChanged.CalculationStateChangedClient.Instance.CalculationStateChanged += OnCalculationStateChanged;

        JALLAZO.MessageCollectionChanged.MessageCollectionChangedClient.Instance.StartListenerTask();
        JALLAZO.MessageCollectionChanged.MessageCollectionChangedClient.Instance.MessageCollectionChanged += OnMessageCollectionChanged;
    }

    /// <inheritdoc />
    public event JALLAZO.CalculationStateChanged.CalculationStateChangedHandler CalculationStateChanged;

    /// <inheritdoc />
    public event JALLAZO.MessageCollectionChanged.MessageCollectionChangedHandler MessageCollectionChanged;

    /// <inheritdoc />
    public bool CalHydraRunning
    {
        get
        {
            try
            {
                return CheckIfCalHydraIsRunning();
            }
            catch
            {
                return false;
            }
        }
    }

    /// <inheritdoc />
    public bool CheckIfCalHydraIsRunning() => _calHydraClient.GetCalHydraRunning(new Empty()).Value;

    /// <inheritdoc />
    public bool ProjectModified => _calHydraClient.GetProjectModified(new Empty()).Value;

    /// <inheritdoc />
    public string ProjectName => _calHydraClient.GetProjectName(new Empty()).Value;

    /// <inheritdoc />
    public Version Version
    {
        get
        {
            var intVersion = _calHydraClient.GetVersion(new Empty()).Value;
            return new Version(intVersion);
        }
    }

    /// <inheritdoc />
    public string TryGetStartupErrorMessage() => _calHydraClient.TryGetStartupErrorMessage(new Empty()).Value;

    /// <inheritdoc />
    public bool Visible => _calHydraClient.GetVisible(new Empty()).Value;

    /// <inheritdoc />
    public void Dispose()
    {
        JALLAZO.CalculationStateChanged.CalculationStateChangedClient.Instance.Dispose();
        JALLAZO.MessageCollectionChanged.MessageCollectionChangedClient.Instance.Dispose();

        Shutdown();
    }

    #endregion

    #region Methods

    /// <inheritdoc />
    public void ExportCalculationResult(CalHydraTrade trade, string filename)
    {
        _calHydraClient.ExportCalculationResultToFile(
        new ImExportMessage
        {
            Trade = ConvertTrade(trade),
            Filename = filename
        });
    }

    /// <inheritdoc />
    public Hydraulic.Common.CalculationResult GetCalculationResult(CalHydraTrade trade)
    {
        try
        {
            string xmlString = GetCalculationResultAsXml(trade);
            if (string.IsNullOrEmpty(xmlString))
            {
                return null;
            }

            var xml = new System.Xml.XmlDocument();
            xml.LoadXml(xmlString);

            var serializer = new Hydraulic.CalculationResultSerializer();
            return serializer.Deserialize(xml);
        }
        catch (Exception ex)
        {
            Trace.WriteLine("*** Fehler bei GetCalculationResult :");
            Trace.WriteLine(ex);
            return null;
        }
    }

    /// <inheritdoc />
    public string GetCalculationResultAsXml(CalHydraTrade trade)
    {
        if (!CalHydraRunning)
        {
            return null;
        }

        return _calHydraClient.ExportCalculationResult(
            new TradeMessage()
            {
                Trade = ConvertTrade(trade)
            }).Value;
    }

    /// <inheritdoc />
    public void Hide() => _calHydraClient.Hide(new Empty());

    /// <inheritdoc />
    public void ImportNetwork(CalHydraTrade trade, string filename)
    {
        _calHydraClient.ImportNetworkFromFile(
            new ImExportMessage
            {
                Filename = filename,
                Trade = ConvertTrade(trade)
            });
    }

    /// <inheritdoc />
    public void ImportNetwork(CalHydraTrade trade, Upw.UpwDocument upwDocument, ComponentParameter.ParameterList parameterList = null)
    {
        var componentParameterSerializer = new ComponentParameter.Persistence.ComponentParameterSerializer();
        var upwXml = Upw.Persistence.UpwXmlSerializer.SaveUpwToXml(upwDocument);
        var componentParametersXml = parameterList != null ? componentParameterSerializer.SaveToXml(parameterList) : string.Empty;

        ImportMessage message = new()
        {
            Upw = upwXml,
            Paramater = componentParametersXml,
            Trade = ConvertTrade(trade)
        };

        _calHydraClient.ImportNetwork(message);
    }

    /// <inheritdoc />
    public void NewProject() => _calHydraClient.NewProject(new Empty());

    /// <inheritdoc />
    public void OpenProject(string filename)
    {
        _calHydraClient.OpenProject(
           new StringMessage
           {
               Value = filename
           });
    }

    /// <inheritdoc />
    public void SaveProject(string filename)
    {
        _calHydraClient.SaveProjectAs(
            new StringMessage
            {
                Value = filename
            });
    }

    /// <inheritdoc />
    public void SaveProject() => _calHydraClient.SaveProject(new Empty());

    /// <inheritdoc />
    public void SetMenuVisible(CalHydraMenuItem menuItem, bool visible)
    {
        MenuItemMessage menuItemMessage = new()
        {
            Menuitem = (CalHydraProtoBuf.CalHydraMenuItem)menuItem,
            Visible = visible,
        };

        _calHydraClient.SetMenuVisible(menuItemMessage);
    }

    /// <inheritdoc />
    public void Show() => _calHydraClient.Show(new Empty());

    /// <inheritdoc />
    public void Shutdown()
    {
        JALLAZO.CalculationStateChanged.CalculationStateChangedClient.Instance.Dispose();
        JALLAZO.MessageCollectionChanged.MessageCollectionChangedClient.Instance.Dispose();

        var call = _calHydraClient.ShutdownAsync(new Empty());
        var channel = _channel;
        _channel = null;
        call.ResponseAsync.ContinueWith(_ => channel?.ShutdownAsync());
    }

    /// <inheritdoc />
    public void ImportPlanes(Plane[] planes)
    {
        var message = new PlanesMessage();
        message.Planes.AddRange(planes.Select(p => new PlaneMessage()
        {
            Height = p.Height,
            Name = p.Name
        }));

        _calHydraClient.ImportPlanes(message);
    }

    /// <summary>
    /// Converts a <see cref="CalHydraTrade"/> value to its corresponding protobuf representation.
    /// </summary>
    /// <remarks>This method is typically used internally to translate trade types between different system
    /// layers, such as application logic and data serialization.</remarks>
    /// <param name="trade">The <see cref="CalHydraTrade"/> value to convert. Represents the type of trade in CalHydra (Potablewater, Wastewater or Heating).</param>
    /// <returns>A <see cref="CalHydraProtoBuf.CalHydraTrade"/> value that represents the protobuf equivalent of the specified <paramref name="trade"/>.</returns>
    /// <exception cref="Exception">Throws if the trade parameter is not mapped.</exception>
    private CalHydraProtoBuf.CalHydraTrade ConvertTrade(CalHydraTrade trade) => trade switch
    {
        CalHydraTrade.PotableWater => CalHydraProtoBuf.CalHydraTrade.Potablewater,
        CalHydraTrade.WasteWater => CalHydraProtoBuf.CalHydraTrade.Wastewater,
        CalHydraTrade.Heating => CalHydraProtoBuf.CalHydraTrade.Heating,
        _ => throw new Exception($"Ungültiges Gewerk '{trade}'."),
    };

    private void OnCalculationStateChanged(JALLAZO.CalculationStateChanged.CalculationStateChangedEventArgs args)
    {
        CalculationStateChanged?.Invoke(args);
    }

    private void OnMessageCollectionChanged(JALLAZO.MessageCollectionChanged.MessageCollectionChangedEventArgs args)
    {
        MessageCollectionChanged?.Invoke(args);
    }

    #endregion
}
#endregion
