/*
 * Clears Mouse.OverrideCursor so the normal cursor shows for the lifetime of the object, and puts
 * back the earlier override on Dispose; intended for a using block.
 */
using System;
using System.Windows.Input;

namespace Talrovel.Ui.Wpf
{
  /// <summary>
  /// Ermöglicht das Setzen des Standard-Cursors für die Zeit der Lebensdauer des Objekts.
  /// Wir der Cursor vorher über <see cref="System.Windows.Input.Mouse.OverrideCursor" /> überschrieben,
  /// wird nach Beendigung der Lebensdauer das vorher aktive Cursor-Objekt wiederhergestellt.
  /// </summary>
  public sealed class StandardCursor : IDisposable
  {
    private readonly Cursor _previousCursor;

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="StandardCursor" />-Klasse.
    /// </summary>
    public StandardCursor()
    {
      // Saved before clearing so Dispose can restore it; null when no override was active.
      _previousCursor = Mouse.OverrideCursor;
      Mouse.OverrideCursor = null;
    }

    /// <summary>
    /// Stellt die ursprünglichen Cursorbedingungen wieder her.
    /// </summary>
    public void Dispose()
    {
      // Restores the saved value even if other code changed the override in the meantime.
      Mouse.OverrideCursor = _previousCursor;
    }
  }
}
