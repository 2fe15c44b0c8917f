/*
 * The component parameters that travel beside an Upw network (ICalHydraApplication.ImportNetwork,
 * IDpni.SetParameter).
 */
using System;

namespace Talrovel.Api.ComponentParameter
{
    [Serializable]
    public class ParameterList
    {
        public ParameterList(ComponentParameterObject[] componentParameter)
        {
            ComponentParameter = componentParameter;
        }

        public ComponentParameterObject[] ComponentParameter { get; }
    }
}
