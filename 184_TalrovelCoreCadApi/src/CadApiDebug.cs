/*
 * Keeps one drawing and one editor in static fields for debug use, and both getters throw until a
 * value is set. SetDebugEditor sets both, taking the drawing from the editor. SetDebugDrawing sets
 * only the drawing and clears the editor, so CadEditor then throws until SetDebugEditor is called
 * again.
 */
using System;

namespace Talrovel.Core.CadApi {
    public class CadApiDebug {

        private static IExtendedCadEditor _cadEditor;
        private static IDrawing _drawing;

        public static IDrawing Drawing {
            get {
                if (_drawing == null) {
                    throw new Exception("Die Eigenschaft 'Drawing' der CadApi.Debug Klasse muss vor der Benutzung gesetzt werden!");
                }
                return _drawing;
            }
        }

        public static IExtendedCadEditor CadEditor {
            get {
                if (_cadEditor == null) {
                    throw new Exception("Die Eigenschaft 'CadEditor' der CadApi.Debug Klasse muss vor der Benutzung gesetzt werden!");
                }
                return _cadEditor;
            }
        }

        public static void SetDebugDrawing(IDrawing drawing) {
            _drawing = drawing;
            _cadEditor = null;
        }

        public static void SetDebugEditor(IExtendedCadEditor cadEditor) {
            _cadEditor = cadEditor;
            // A null editor fails here with a NullReferenceException before the drawing is
            // replaced.
            _drawing = cadEditor.Drawing;
        }
    }
}
