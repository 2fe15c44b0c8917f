/*
 * Loads small hand-written files into a VectorDraw vdDocumentComponent through LoadDrawing. It
 * checks that the document opens silently and that the freeze action stack and undo enable depth
 * are back at their starting state, after a successful load and after a failed one.
 */
using System;
using System.IO;
using Talrovel.Common.VDraw;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdObjects;
using Xunit;

namespace VDraw.Tests
{
    public class LoadDrawingTests
    {
        private static string WriteFile(string name, string content)
        {
            // A fresh folder per call lets each theory case reuse a file name.
            var dir = Path.Combine(Path.GetTempPath(), "vdraw-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, name);
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void LoadDrawing_OpensDxfSilently_AndRestoresBothStacks()
        {
            var component = new vdDocumentComponent();
            // This is a minimal DXF with an empty ENTITIES section, and its upper-case extension
            // is still accepted.
            var path = WriteFile("plan.DXF", "0\nSECTION\n2\nENTITIES\n0\nENDSEC\n0\nEOF\n");

            component.LoadDrawing(path);

            Assert.True(component.Document.Openflags.HasFlag(vdDocument.OpenFlagsEnum.OpenSilient));
            Assert.Empty(component.Document.FreezeActionsStack);
            Assert.Equal(0, component.Document.UndoHistory.EnableDepth);
            // The drawing file is released once it has been read.
            using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
        }

        [Theory]
        [InlineData("plan.txt", "0\nSECTION\n")]
        [InlineData("plan.dxf", "not a drawing\n")]
        [InlineData("plan.dwg", "0\nSECTION\n")]
        public void LoadDrawing_ThrowsForWhatCannotBeOpened_AndStillRestoresBothStacks(string name, string content)
        {
            var component = new vdDocumentComponent();
            var path = WriteFile(name, content);

            Assert.Throws<InvalidOperationException>(() => component.LoadDrawing(path));
            Assert.Empty(component.Document.FreezeActionsStack);
            Assert.Equal(0, component.Document.UndoHistory.EnableDepth);
        }
    }
}
