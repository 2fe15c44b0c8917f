/*
 * Test network that stamps every component added through any AddObject overload with a generated
 * id, unless it already has one, before the base class registers it. It also creates nodes of
 * unknown medium by id. The counter lives in the instance, so ids repeat across separate networks.
 */
namespace Talrovel.Core.PipeNetwork.Model
{
    using System;

    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    [Serializable]
    public class TestNetzwerk : PipeNetworkBase
    {
        private int _bauteilCounter;

        private string GenerateBauteilId()
        {
            // Pre-increment makes the first generated id "#1", then "#2", and so on; ids are only
            // drawn for components whose ObjectId is null, so an empty string is kept as it is.
            return string.Format("#{0}", ++_bauteilCounter);
        }

        public override void AddObject(RohrnetzBauteil objectToAdd, NetworkNode[] nodesToConnect)
        {
            this.SetObjectIdIfNotSet(objectToAdd);
            base.AddObject(objectToAdd, nodesToConnect);
        }

        public override void AddObject(RohrnetzBauteil objectToAdd, params string[] nodeIds)
        {
            this.SetObjectIdIfNotSet(objectToAdd);
            base.AddObject(objectToAdd, nodeIds);
        }

        public override void AddObject(RohrnetzBauteil objectToAdd, params PointWithMedium[] pointsWithMedium)
        {
            this.SetObjectIdIfNotSet(objectToAdd);
            base.AddObject(objectToAdd, pointsWithMedium);
        }

        internal override void AddObject(RohrnetzBauteil objectToAdd)
        {
            this.SetObjectIdIfNotSet(objectToAdd);
            base.AddObject(objectToAdd);
        }

        private void SetObjectIdIfNotSet(IRohrnetzBauteil objectToAdd)
        {
            if (objectToAdd.ObjectId == null)
            {
                objectToAdd.ObjectId = this.GenerateBauteilId();
            }
        }

        /// <summary>
        /// The node is registered with AddNode before it is returned, so callers can connect to it
        /// by id right away; its medium is Medium.Unspecified.
        /// </summary>
        public NetworkNode CreateNode(string nodeId)
        {
            var node = new NetworkNode(nodeId, Medium.Unspecified);
            this.AddNode(node);
            return node;
        }
    }
}
