/*
 * Base of the parameters that a planning program hands over for one component of a network; Id is
 * the component's object id in the Upw network (the importers in the calculation match it against
 * the component's ObjectId).
 */
using System;

namespace Talrovel.Api.ComponentParameter
{
    [Serializable]
    public abstract class ComponentParameterObject
    {
        protected ComponentParameterObject(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }
}
