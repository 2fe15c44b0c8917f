using Bricscad.ApplicationServices;
using Bricscad.EditorInput;

using System.Collections.Generic;

using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Talrovel.Dpni.BricsCad.Commands
{
    class AttInfo
    {
        public AttInfo(Point3d pos,
                       Point3d aln,
                       bool aligned)
        {
            Position = pos;
            Alignment = aln;
            IsAligned = aligned;
        }

        /// <summary>
        /// AttributeDefinition prototype position
        /// </summary>

        public Point3d Position { get; set; }

        /// <summary>
        /// AttributeDefinition prototype alignment point
        /// </summary>

        public Point3d Alignment { get; set; }

        /// <summary>
        /// Whether the AttributeDefinition prototype uses its alignment point
        /// </summary>

        public bool IsAligned { get; set; }
    }

    class BlockJig : EntityJig
    {
        private readonly Dictionary<ObjectId, AttInfo> _attInfo;
        private readonly Transaction _tr;
        Point3d _pos;

        public BlockJig(Transaction tr,
                        BlockReference br,
                        Dictionary<ObjectId, AttInfo> attInfo)
                            : base(br)
        {
            _pos = br.Position;
            _attInfo = attInfo;
            _tr = tr;
        }

        protected override bool Update()
        {
            // Update the BlockReference position and the attributes
            // (text objects) which exist within it

            var br = Entity as BlockReference;
            br.Position = _pos;

            if (br.AttributeCollection.Count > 0)
            {
                // Open and update each one of the attribute references

                foreach (ObjectId id in br.AttributeCollection)
                {
                    if (_tr.GetObject(id, OpenMode.ForRead) is AttributeReference attRef)
                    {
                        attRef.UpgradeOpen();

                        // Get the previously stored attribute position info...

                        AttInfo info = _attInfo[attRef.ObjectId];

                        // ... transform the vector by the current block
                        // transformation (scale and rotation) ...

                        attRef.Position =
                            info.Position.TransformBy(br.BlockTransform);

                        if (info.IsAligned)
                        {
                            attRef.AlignmentPoint =
                                info.Alignment.TransformBy(br.BlockTransform);
                        }

                        // Need to also apply the MText formatting
                        // on an update for the MTEXT attribute,
                        // or it does not show up

                        if (attRef.IsMTextAttribute)
                        {
                            attRef.UpdateMTextAttribute();
                        }
                    }
                }
            }

            return true;
        }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            var jo = new JigPromptPointOptions("\nSelect insertion point:")
            {
                BasePoint = new Point3d(0, 0, 0),
                UserInputControls = UserInputControls.NoZeroResponseAccepted
            };

            var res = prompts.AcquirePoint(jo);

            if (res.Status != PromptStatus.OK)
            {
                return SamplerStatus.Cancel;
            }

            if (_pos == res.Value)
            {
                return SamplerStatus.NoChange;
            }
            _pos = res.Value;

            return SamplerStatus.OK;
        }

        public PromptStatus Run() => Application
                                            .DocumentManager
                                            .MdiActiveDocument
                                            .Editor
                                            .Drag(this).Status;
    }
}
