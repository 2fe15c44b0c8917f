using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Ui.CadView.Services;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Model.Elements;
using Talrovel.Core.Upw.CadApi;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdFigures;
using Xunit;

namespace UpwUi.Tests
{
    public class UpwSymbolDefinitionServiceTests
    {
        /// <summary>The component library with one wash basin: its 3D graphic a connection at (0.2, 0) and a line along +Y.</summary>
        private class Library : IComponentRepository
        {
            private readonly List<IComponent> _components = new List<IComponent>();

            public Library()
            {
                var symbol = new Symbol();
                var graphic = new Graphic { Id = "3D" };
                graphic.Elements.Add(new Connection { Id = "PWC", X = 0.2m, Y = 0 });
                graphic.Elements.Add(new Line { InsertionPoint = new Point3D(0, 0, 0), EndPoint = new Point3D(0, 0.5, 0) });
                symbol.Graphics.Add(graphic);
                _components.Add(new Component { Id = new ComponentId("WT"), Name = "Waschtisch", Symbol = symbol });
            }

            public IEnumerable<IComponent> Components => _components;
            public IComponent GetComponent(ComponentId componentId) => _components.Single(c => c.Id.Equals(componentId));
            public IComponent TryGetComponent(ComponentId componentId) => _components.FirstOrDefault(c => c.Id.Equals(componentId));
        }

        [Fact]
        public void TheCadViewDrawsALibraryComponentWithItsOwnSymbolAndAnUnknownOneAsABox()
        {
            var document = new vdDocumentComponent().Document;
            var drawing = new DrawComponentsService(document);
            var definitions = new UpwSymbolDefinitionService(new Library());
            // As CalHydra's main window does: the CAD view's symbol requests go to the library.
            drawing.DefineSymbol += (sender, definition) => definitions.DefineBlock(definition);

            drawing.DrawComponents(new[]
            {
                new UpwComponent("basin", "WT", UpwMedium.PWC, new[] { new UpwConnection("PWC", new UpwPosition(10, 10, 1), 0) }, null),
                new UpwComponent("other", "Unbekannt", UpwMedium.PWC, new[] { new UpwConnection("PWC", new UpwPosition(20, 10, 1), 0) }, null)
            }, true, null);

            var basin = document.Model.Entities.OfType<vdInsert>()
                .Single(i => drawing.TryGetComponentIdFromFigureHandle(i.Handle.ToStringValue()) == "basin");
            // The library's line is drawn so that the library's connection lies on the component's connection.
            var line = basin.Block.Entities.OfType<vdLine>().Single();
            var end = basin.ECSMatrix.Transform(line.EndPoint);
            Assert.Equal(9.8, end.x, 6);
            Assert.Equal(10.5, end.y, 6);
            Assert.Equal(1, end.z, 6);
            // The unknown component is left undefined and drawn by the box fallback, not as a block of the library.
            var other = drawing.GetHandlesFromComponentId("other").Single();
            Assert.DoesNotContain(document.Model.Entities.OfType<vdInsert>(), i => i.Handle.ToStringValue() == other);
        }
    }
}
