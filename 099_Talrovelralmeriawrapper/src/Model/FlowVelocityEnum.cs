using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.ralmeria.wrapper.Model
{ 
    /// <summary>
    /// Defines FlowVelocity
    /// </summary>
    public enum FlowVelocityEnum
    {
        /// <summary>
        /// Enum NUMBER_0 for value: 0
        /// </summary>
	    NUMBER_0 = 0
    }
}
