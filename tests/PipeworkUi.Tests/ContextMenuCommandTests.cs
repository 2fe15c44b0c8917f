/*
 * Checks that ExecuteActionForSelectedEntitiesCommand, run as a sub-command on a real drawing
 * behind a mocked ICadDocument, calls its action once for each entity in SelectedEntities in list
 * order. It also checks that the command is not canceled and keeps its Name.
 */
using System;
using System.Collections.Generic;
using Bricscad.ApplicationServices;
using Moq;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.EntityModel.Commands;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>The command that context menus and quick fixes (235) hand an action for the entities they selected.</summary>
    public class ContextMenuCommandTests
    {
        private sealed class Grundriss : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        [Fact]
        public void TheActionRunsOnceForEachSelectedEntityInTheirOrder()
        {
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add("Kontextmenue.dwg"), new Grundriss());
            var document = new Mock<ICadDocument>();
            document.Setup(d => d.Drawing).Returns(drawing);
            // Two distinct pipe segment entities on the same drawing, so both order and identity
            // can be checked.
            var erstes = new RohrsegmentEntity { Drawing = drawing };
            var zweites = new RohrsegmentEntity { Drawing = drawing };
            var bearbeitet = new List<CadEntity>();
            var command = new ExecuteActionForSelectedEntitiesCommand
            {
                CadDocument = document.Object,
                ExecuteActionForSelectedEntities = bearbeitet.Add,
                Name = "Markieren"
            };
            // The order given here is the order in which the action must receive the entities.
            command.SelectedEntities.AddRange(new CadEntity[] { erstes, zweites });

            command.ExecuteAsSubCommand();

            Assert.False(command.Canceled);
            // The action is List.Add, so the list records each call in sequence.
            Assert.Equal(new CadEntity[] { erstes, zweites }, bearbeitet);
            Assert.Equal("Markieren", command.Name);
            GC.KeepAlive(document);
        }
    }
}
