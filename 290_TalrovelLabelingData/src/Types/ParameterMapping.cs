/*
 * XmlSerializer shape of a parameter mapping file: version plus mapping items.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talrovel.Labeling.Data.Types
{
    public class ParameterMapping
    {

        public string Version { get; set; }
        public List<ParameterMappingSetting> ParameterMappingItems { get; set; }
    }
}
