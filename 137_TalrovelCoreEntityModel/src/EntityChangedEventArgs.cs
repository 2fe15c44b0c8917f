/*
 * Event data carrying the entity that changed.
 */
using System;
using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Core.EntityModel
{
    public class EntityChangedEventArgs : EventArgs
    {
        public CadEntity Entity { get; private set; }

        public EntityChangedEventArgs(CadEntity entity)
        {
            Entity = entity;
        }
    }
}
