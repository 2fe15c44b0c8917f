using System;
using System.Collections.Generic;
using System.Linq;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Core.CadApi.VectorDraw
{
  /// <summary>
  /// Registriert sich auf OnAfter Events von VectorDraw.
  /// Dann können diese Events ausgeführt werden, wenn die Aktion,
  /// welche diese Events ausgelöst haben, wieder vollständig durchgeführt wurde.
  /// </summary>
  internal sealed class VectorDrawEventQueue
  {
    #region Events

    /// <summary>
    /// Eventhandler, wie von VectorDraw definiert
    /// </summary>
    public event vdDocument.AfterModifyObjectEventHandler OnAfterModifyObject;

    #endregion Events

    #region Other fields
    /// <summary>
    /// Nesting depth of trigger commands. Events are held back while any of them is running.
    /// </summary>
    private readonly Stack<string> _actionStack = new Stack<string>();
    private readonly Queue<Tuple<object, string>> _eventQueue = new Queue<Tuple<object, string>>();
    /// <summary>
    /// Only these command names open an action; every other ActionStart and ActionEnd is ignored.
    /// </summary>
    private readonly string[] _triggerCommands = { "CmdMove" };
    #endregion Other fields

    #region Other Properties
    private bool ActionRunning => _actionStack.Any();
    #endregion Other Properties

    #region Constructors and Destructors

    /// <summary>
    /// Erstellt eine neue Instanz der <see cref="VectorDrawEventQueue" /> Klasse.
    /// <param name="vdDocument">VectorDraw Dokument, in welchem Aktionen ausgelöst werden sollen</param>
    /// </summary>
    public VectorDrawEventQueue(vdDocument vdDocument)
    {
      vdDocument.ActionEnd += VdDocument_ActionEnd;
      vdDocument.ActionStart += VdDocument_ActionStart;
      vdDocument.OnAfterModifyObject += VdDocument_OnAfterModifyObject;
    }
    #endregion Constructors and Destructors

    #region Public Methods and Operators
    #region Other Methods

    private void VdDocument_ActionEnd(object sender,
                                      string actionName)
    {
      // Only a trigger command ends an action. A trigger ActionEnd with no matching start would
      // make Pop throw on an empty stack.
      if (!_triggerCommands.Contains(actionName))
        return;

      _actionStack.Pop();

      // Queued events are released in their original order only when the outermost action has
      // finished.
      if (!ActionRunning)
      {
        while (_eventQueue.Any())
        {
          var eventArgs = _eventQueue.Dequeue();
          OnAfterModifyObject?.Invoke(eventArgs.Item1, eventArgs.Item2);
        }
      }
    }

    private void VdDocument_ActionStart(object sender,
                                        string actionName,
                                        ref bool cancel)
    {
      if (_triggerCommands.Contains(actionName))
        _actionStack.Push(actionName);
    }
    #endregion Other Methods

    #region Other Methods

    private void VdDocument_OnAfterModifyObject(object sender,
                                                string propertyname)
    {
      // Outside an action, events pass through immediately.
      if (!ActionRunning)
      {
        OnAfterModifyObject?.Invoke(sender, propertyname);
        return;
      }

      _eventQueue.Enqueue(new Tuple<object, string>(sender, propertyname));
    }

    #endregion Other Methods
    #endregion Other Methods
  }
}
