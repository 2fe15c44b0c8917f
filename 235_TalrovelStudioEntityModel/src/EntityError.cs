/*
 * A message tied to one or more CadEntity objects, carrying an arrow position and text for
 * pointing at the problem. The document-only constructor attaches no entities and places the arrow
 * at the current mouse position. The entity constructors place the arrow at the first entity's
 * position and set a click command that selects the entities and zooms to them. AddQuickFix
 * registers two fixes: a delete fix that marks and erases, and then the given command itself.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.CadApi.DocumentHandling;
using Teigha.Geometry;
using Talrovel.Studio.Engine.Services.MessageLogger;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Alnolin;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Domain.Main;
using Talrovel.Studio.EntityModel.Entities.MarkerEntities;
using Talrovel.Studio.EntityModel.Entities;
using Talrovel.Studio.EntityModel.Commands.Bestandsdokumentation.Kanalrohr;
using Talrovel.Studio.Alnolin.Domain.KanalrohrBestand;
using Talrovel.Studio.Shared;
using Talrovel.Studio.Alnolin.Domain;
using Talrovel.Studio.Alnolin.Domain.SymbolSet;
using Talrovel.Studio.Alnolin.Domain.Kanalrohr;
using Talrovel.Studio.Alnolin.Domain.SymbolSet.Kanalunterhalt;
using Talrovel.Studio.EntityModel.Utils;
using Talrovel.Studio.Alnolin.Domain.SymbolSet.Anlagen;

namespace Talrovel.Studio.EntityModel
{
    public class EntityError : Message
    {
        /// <summary>
        /// set or get <see cref="CadEntity"/>s in err
        /// </summary>
        public IEnumerable<CadEntity> ErrorEntities
        {
            get;
            set;
        }

        public CadEntity ErrorEntity
        {
            // Returns null when ErrorEntities is empty, as after the document-only constructor.
            // After a delete fix with deleteErrorOnFix, ErrorEntities is null and this call throws
            // ArgumentNullException.
            get { return this.ErrorEntities.FirstOrDefault(); }
        }

        public string ArrowText { get; set; }

        public Point3d? ArrowPosition { get; set; }

        public EntityError(string errorMessage, CadDocument cadDocument)
            : base(errorMessage)
        {
            // No entities are attached and no ClickCommand is set on this path; the arrow's Z is
            // fixed at 0.
            this.ErrorEntities = Enumerable.Empty<CadEntity>();

            this.ArrowPosition = new Point3d(cadDocument.CadApplication.EditorController.MousePosition.X,
                cadDocument.CadApplication.EditorController.MousePosition.Y,
                0);
        }

        public EntityError(string errorMessage, CadEntity errorEntity)
            : this(errorMessage, new CadEntity[] { errorEntity })
        {

        }

        /// <summary>
        /// The document comes from the first entity, so errorEntities must not be empty; First
        /// throws InvalidOperationException on an empty sequence.
        /// </summary>
        public EntityError(string errorMessage, IEnumerable<CadEntity> errorEntities)
            : this(errorMessage, errorEntities, errorEntities.First().Document)
        {

        }

        public EntityError(string errorMessage, IEnumerable<CadEntity> errorEntities, CadDocument cadDocument)
            : base(errorMessage)
        {
            this.ErrorEntities = errorEntities;
            
            // The arrow points at the first entity even when several are passed.
            this.ArrowPosition = errorEntities.First().Position;



            //Errorentities left mouse click
            this.ClickCommand = new ActionCommand((sender) =>
            {
                // The lambda reads ErrorEntities when clicked, not when constructed, so later
                // assignments to the property take effect. OnMessageClick zooms with
                // ZoomOnSelection instead.
                this.ErrorEntities.TransformIntoSelection().ZoomWindowOnSelection(3);
            });
        }

        public override void OnMessageClick(object sender)
        {
            this.ErrorEntities.TransformIntoSelection().ZoomOnSelection();
        }

        public void AddQuickFix(CadEntityCommand cmd, bool deleteErrorOnFix = true)
        {
            QuickFixes.Add(
                new RelayCommandArgs((x) =>
                {
                    // The document of the first entity is made editable for the whole fix and set
                    // back to not editable at the end.
                    var document = ErrorEntities.First().Document;
                    document.Editable = true;
                    // A single LoeschMakerEntity is reused for all entities. Each pass adds the
                    // entity to it, moves its Position to that entity and calls
                    // AddToDrawingInteractive again.
                    var loeschMarker = new LoeschMakerEntity();
                    foreach (var item in ErrorEntities)
                    {
                        loeschMarker.AddMarkedEntity(item, true);
                        loeschMarker.Position = item.Position;
                        loeschMarker.AddToDrawingInteractive(document);
                        // For each entity, every old incarnation reported by cmd is erased.
                        cmd.GetOldIncarnations(item).ForEach(entity => entity.Erase());
                    }
                    // Clearing ErrorEntities and calling Remove(this) happen only when
                    // deleteErrorOnFix is true, which is the default. The full recheck with an
                    // empty callback runs in either case.
                    if (deleteErrorOnFix)
                    {
                        ErrorEntities = null;
                        Remove(this);
                    }
                    Entity_RoM_BW_Kontrolle.Instance.Value.CheckAll(item => { });
                    document.Editable = false;
                })
                {
                    Caption = "Objekt löschen",
                    Description = "",
                });
            // The command's own relay command is added second, so it follows the delete fix in
            // QuickFixes.
            QuickFixes.Add(cmd.ToRelayCommand());
        }

        private void AskAddKontrollObjekt(CadEntity entity)
        {
            // Only on a yes answer is a KontrollObjektMarkerEntity placed at the entity's position
            // and added interactively to that entity's document.
            if (MessageBoxExService.ShowYesNoQuestion("Objekt ist nicht als Kontrollobjekt markiert. Möchtest du das Objekt als Kontrollobjekt markieren?"))
                new KontrollObjektMarkerEntity() { Position = entity.Position }.AddToDrawingInteractive(entity.Document);
        }

        private void RemoveError()
        {
            // For each item the check visits, the first message equal to this instance by == is
            // removed from its Messages. The active tab's message list is then refreshed.
            Entity_RoM_BW_Kontrolle.Instance.Value.CheckAll(item =>
            {
                var error = item.Messages.FirstOrDefault(x => x == this);
                if (error != null)
                {
                    item.Messages.Remove(error);
                    item.Document.ActiveTab.Messages.Refresh();
                }
            });
        }
    }
}
