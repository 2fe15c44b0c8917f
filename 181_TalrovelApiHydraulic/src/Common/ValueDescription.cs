/*
 * A property attribute holding a display description key plus an optional unit, value format, full
 * format and visibility. These default to empty strings and Public.
 */
using Talrovel.Api.Hydraulic.Properties;
using System;

namespace Talrovel.Api.Hydraulic.Common
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Property)]
    public class ValueDescription : Attribute
    {
        public string Fullformat { get; set; } = "";
        public string Unit { get; set; } = "";
        public string ValueFormat { get; set; } = "";
        public ValueVisibility Visibility { get; set; } = ValueVisibility.Public;

        public ValueDescription(string description)
        {
            Description = description;
        }

        public string Description { get; }
        /// <summary>
        /// Uses Description as a resource key and falls back to the raw text when no resource
        /// matches.
        /// </summary>
        public string LocalizedDescription => (string)Resources.ResourceManager.GetObject(Description) ?? Description;
    }
}
