using System;

namespace Talrovel.Common.Services.Contracts.Configuration
{
    /// <summary>
    /// Tells which key of a configuration section got which value.
    /// </summary>
    public class ConfigurationChangedEventArgs : EventArgs
    {
        public string Key { get; private set; }
        public object Value { get; private set; }

        public ConfigurationChangedEventArgs(string key, object value)
        {
            Key = key;
            Value = value;
        }
    }
}
