using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Studio.CadApi.CadExtensions;
using System;
using System.Collections.Generic;

namespace Talrovel.Studio.CadApi.DocumentHandling
{
    public interface ICadDocument : IExtendedCadEditor
    {
        #region properties

        /// <summary>
        /// Anwendung Parent des Dokuments
        /// </summary>
        CadApplication Application { get; }

        /// <summary>
        /// CAD-Befehle
        /// </summary>
        CadDocumentCommands CadCommands { get; }

        /// <summary>
        /// CAD-Objekte der Zeichnung
        /// </summary>
        ICadObjectRepository CadObjects { get; }

        /// <summary>
        /// Services des Dokuments
        /// </summary>
        IEnumerable<ICadDocumentObject> CadServices { get; }

        /// <summary>
        /// Cad Document Eingabezeile
        /// </summary>
        CadCommandLine CommandLine { get; set; }        

        /// <summary>
        /// aktueller Befehl im Dokument
        /// </summary>
        String CurrentCommand { get; }

        /// <summary>
        /// Engine-Dokument mit zugehörigem CAD-Dokument
        /// </summary>
        IDwgDocument EngineDocument { get; }

        /// <summary>
        /// Pfad und Name der Datei
        /// </summary>
        String FileName { get; }

        /// <summary>
        /// Ist Dokument readonly?
        /// </summary>
        Boolean IsReadOnly { get; set; }

        /// <summary>
        /// Gibt das Repository des Dokuments zurück
        /// </summary>
        Common.Services.Contracts.Persistence.IObjectRepository ObjectRepository { get; }

        /// <summary>
        /// Printer-Services des CAD-Dokuments
        /// </summary>
        CadPrinter Printer { get; }

        /// <summary>
        /// Name der Recovery-Datei
        /// </summary>
        String RecoveryFileName { get; }

        #endregion



        #region methods

        /// <summary>
        /// Ein bereits geöffnetes Dokument wird im CAD aktiviert.
        /// </summary>
        void Activate();

        /// <summary>
        /// Schließt das Dokument
        /// </summary>
        /// <returns>
        /// false bei Fehlern 
        /// </returns>
        Boolean Close();

        /// <summary>
        /// Kopiert die selektierten Objekte in die Zwischenablage (ähnlich CTRL+C in CAD)
        /// </summary>
        void Copy();

        /// <summary>
        /// Ermittelt die Zeichnungsausdehung
        /// </summary>
        /// <param name="addOrigin">
        /// true = 0:0:0 mit berücksichtigen
        /// </param>
        /// <returns>
        /// Zeichnungsausdehung als BoundingBox
        /// </returns>
        BoundingBox GetDrawingExtends(Boolean addOrigin = false);

        /// <summary>
        /// Fehlerausgabe aus ChangeObjectsWrapper
        /// </summary>
        IEnumerable<String> GetLastErrorsAndClearList();

        /// <summary>
        /// ermittelt ein CAD-Service vom Typ T
        /// </summary>
        T GetObject<T>() where T : ICadDocumentObject;

        /// <summary>
        /// Gibt geänderte Extended-Properties zurück.
        /// </summary>
        /// <param name="handle">
        /// Handle des CAD-Objektes
        /// </param>
        /// <returns>
        /// geänderte Extended-Properties.
        /// </returns>
        String GetXPropertyInfo(String handle);

        /// <summary>
        /// CAD-Funktion Mirror aufrufen
        /// </summary>
        void Mirror();

        /// <summary>
        /// Objekt mit übergebenem Handle wird in der Änderungsprotokollierung als movemode-Objekt vermerkt.
        /// </summary>
        /// <param name="handle">
        /// Handle des Objektes
        /// </param>
        /// <param name="translationVector">
        /// Verschiebungsvektor
        /// </param>
        void MoveAtGripPoint(String handle, Teigha.Geometry.Vector3d translationVector);

        /// <summary>
        /// Die selektierten Objekte werden mehrfach an einer angegebenen Stelle eingefügt.
        /// </summary>
        void MultipleCopy();

        /// <summary>
        /// Event Handler für das Dokument-Aktiviert-Event
        /// </summary>
        void OnDrawingActivated();

        /// <summary>
        /// Event Handler für das Dokument-Gespeichert-Event
        /// </summary>
        /// <param name="filename">
        /// Datei-Name der gespeicherten Zeichnung
        /// </param>
        void OnDrawingSaved(String filename);

        /// <summary>
        /// Wählt aktuelles Cad-Dokument aus und setzt den Fokus auf Eingabezeile
        /// </summary>
        /// <param name="promptText">
        /// der neue Text in der Eingabezeile
        /// </param>
        void Prompt(String promptText = null);

        /// <summary>
        /// entfernt eine Extended-Property bzw. markiert diese zum Löschen
        /// </summary>
        void RemoveXProperty(String handle);

        /// <summary>
        /// Speichert eine Zeichnung unter neuem Namen und schließt die Zeichnung.
        /// <para>
        ///   Wird ein WstruktN gespeichert, so werden auch alle untergeordneten Dokumente als Sichern unter im Hintegrund ausgeführt.
        /// </para>
        /// </summary>
        /// <param name="fileName">
        /// der Name der zu speichernden Datei
        /// </param>
        /// <param name="withRelDocs">
        /// mit Nebendokumente speichern
        /// </param>
        void SaveAs(String fileName, bool withRelDocs = true);

        /// <summary>
        /// Writes the drawing to the given recovery file. Compare the RecoveryFileName property and
        /// the DrawingSaveAsRecoveryFile event.
        /// </summary>
        void SaveAsRecoveryFile(string fileName);

        /// <summary>
        /// simuliert Abbruch-Aktion des Benutzers
        /// </summary>
        void SendEscape();

        /// <summary>
        /// Führt Änderungen an Objekten durch. Die Änderungen werden im Änderungsprotokoll notiert.
        /// </summary>
        /// <param name="handle">
        /// Handle des Objektes
        /// </param>
        /// <param name="info">
        /// Gesamt-Bilanz der geänderten Werten
        /// </param>
        void SetXProperty(String handle, string info);

        /// <summary>
        /// wechselt ins Model-Space
        /// </summary>
        bool SwitchToModelSpace();

        #endregion




        #region events

        /// <summary>
        /// Raised when the drawing becomes active, alongside the OnDrawingActivated handler.
        /// </summary>
        event EventHandler DrawingActivated;

        event EventHandler DrawingClosed;

        /// <summary>
        /// A cancelable event. A subscriber that sets Cancel can stop the drawing from closing, so
        /// DrawingClosed follows only if no subscriber cancels.
        /// </summary>
        event System.ComponentModel.CancelEventHandler DrawingClosing;

        /// <summary>
        /// Raised for recovery-file saves, kept apart from DrawingSaved, so regular save handlers
        /// do not run for recovery copies.
        /// </summary>
        event EventHandler<DrawingSavedEventArgs> DrawingSaveAsRecoveryFile;

        event EventHandler<DrawingSavedEventArgs> DrawingSaved;

        /// <summary>
        /// Raised before a save. DrawingSaved carries the saved file name once the save is done.
        /// </summary>
        event EventHandler<DrawingSavingEventArgs> DrawingSaving;

        /// <summary>
        /// Declared explicitly with the standard PropertyChanged signature, so bindings can observe
        /// document properties such as IsReadOnly.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

    }
}
