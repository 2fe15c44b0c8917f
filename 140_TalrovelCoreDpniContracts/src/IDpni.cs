using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrovel.Api.ComponentParameter;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Common.Installation;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Dpni.Contracts
{
    /// <summary>
    /// Stellt das Basisinterface für die Datenhaltung von DPNI-Projekten dar.
    /// </summary>
    public interface IDpni
    {
        /// <summary>
        /// Ereignis gibt an, dass das Projekt "modifiziert" wurde, ohne dass neu berechnet werden müsste, z.B. Anpassung von Serien- oder Ausschüttungstemperatur der TVWA.
        /// </summary>
        event EventHandler NetworkModified;

        /// <summary>
        /// Ereignis gibt an, dass ein neues Netzwerk gesetzt wurde.
        /// </summary>
        event EventHandler<UpwDocument> NetworkChanged;

        /// <summary>
        /// Ereignis gibt an, dass eine Frage nach Freischaltung bestimmter Features gestellt wird.
        /// </summary>
        event EventHandler<FeatureAllowedEventArgs> FeatureAllowedRequest;

        /// <summary>
        /// Ereignis weist daraufhin, dass sich die Bauteilinformationen für ein selektiertes Bauteil geändert haben.
        /// Der SubscriberSet-Parameter gibt den Handle des Bauteils an.
        /// </summary>
        event EventHandler<string> ComponentChanged;

        /// <summary>
        /// Ereignis gibt an, dass sich der Zustand des Projektes geändert hat, anders als bei <see cref="NetworkModified"/>, <see cref="NetworkChanged"/> und <see cref="ComponentChanged"/> ist dieser Zustand unabhängig vom Projektzustand.
        /// </summary>
        event EventHandler<ProjectStateChangedEventArgs> ProjectStateChanged;

        /// <summary>
        /// Ruft die Nachrichten bezüglich des Projektes (Qualifizierungen, Fehler, Warnungen, etc.) ab.
        /// </summary>
        IEnumerable<IMessage> Messages { get; }

        /// <summary>
        /// Ruft die Liste der Berechnungsoptionen ab.
        /// </summary>
        ParameterList ParameterList { get; }

        /// <summary>
        /// Ruft das Projektnetzwerk ab.
        /// </summary>
        UpwDocument Network { get; }

        /// <summary>
        /// Ruft ab, ob die Projektoptionen vollständig angegeben sind.
        /// </summary>
        bool OptionsValid { get; }

        /// <summary>
        /// Ruft den aktuellen Projektstatus ab.
        /// </summary>
        ProjectState ProjectState { get; }

        /// <summary>
        /// Ruft das Gewerkekürzel ab.
        /// </summary>
        string GewerkPrefix { get; }

        /// <summary>
        /// Hydraulische Berechnung anstoßen. Rückgabe <see langword="True"/>, falls die Berechnung erfolgreich durchgeführt wurde.
        /// </summary>
        Task<bool> CalculateAsync();

        /// <summary>
        /// Auswertungen anstoßen. Rückgabe <see langword="True"/>, falls die Berechnung erfolgreich durchgeführt wurde.
        /// </summary>
        Task<bool> EvaluateAsync();

        /// <summary>
        /// Anstoßen der Projektberechnung über einen Framework-Mechanismus.
        /// Rücklauf erfolgt über einen <see cref="IEventDispatchHandler{TMessage}"/> für <see cref="UiDispatcherMessage{TCommandMessage}"/>.
        /// </summary>
        void RequestProjectCalculation();

        /// <summary>
        /// Anstoßen der Projektkalkulation über einen Framework-Mechanismus.
        /// Rücklauf erfolgt über einen <see cref="IEventDispatchHandler{TMessage}"/> für <see cref="UiDispatcherMessage{TCommandMessage}"/>. 
        /// </summary>
        void RequestProjectEvaluation();

        /// <summary>
        /// Ruft das Rechenkernberechnungsergebnis ab.
        /// </summary>
        CalculationResult GetCalculationResult();

        /// <summary>
        /// Ruft die hydraulische Karte ab.
        /// </summary>
        Map GetHydraulicMap();

        /// <summary>
        /// Setzt die gesamte <see cref="ParameterList"/>.
        /// </summary>
        void SetParameter(ParameterList parameterList);

        /// <summary>
        /// Ruft die Bauteildaten zu dem angegebenen <paramref name="handle"/> ab.
        /// </summary>
        /// <param name="handle">Der Handle des Bauteils.</param>
        /// <returns>Die Daten. Ist <see langword="null"/>, falls zu diesem Bauteil keine Daten existieren.</returns>
        byte[]? GetComponentData(string handle);

        /// <summary>
        /// Setzt das UPW-Netzwerk.
        /// </summary>
        void SetNetwork(UpwDocument network, bool withoutSyncData = false);

        /// <summary>
        /// Aktualisiert die Bauteildaten zu dem angegebenen <paramref name="handle"/>.
        /// </summary>
        /// <param name="handle">Der Handle des Bauteils.</param>
        /// <param name="data">Die neuen Daten. Ist <see langword="null"/>, falls die Bauteildaten gelöscht werden sollen.</param>
        byte[] UpdateComponentData(string handle, byte[]? data);

        /// <summary>
        /// Setzt die Bauteildaten zu dem angegebenen <paramref name="handle"/>.
        /// </summary>
        /// <param name="handle">Der Handle des Bauteils.</param>
        /// <param name="data">Die neuen Daten. Ist <see langword="null"/>, falls die Bauteildaten gelöscht werden sollen.</param>
        void SetComponentData(string handle, byte[]? data);

        /// <summary>
        /// Ruft das alte Gewerkekürzel ab (Ordner der Materialkonfigurationen).
        /// </summary>
        string OldGewerkId { get; }

        /// <summary>
        /// Ruft die Materialkonfiguration ab, ohne eine Auswahl anzufordern. Ist <see langword="null"/>, solange keine gewählt ist.
        /// </summary>
        MaterialConfiguration TryGetMaterialConfiguration();

        /// <summary>
        /// Fordert die Auswahl einer anderen Materialkonfiguration an.
        /// </summary>
        void ChangeMaterialConfiguration();
    }
}
