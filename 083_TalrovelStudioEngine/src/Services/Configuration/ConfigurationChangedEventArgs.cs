/*
 * Carries the key and the new value of a changed configuration entry to event handlers; both are
 * fixed at construction.
 */
namespace Talrovel.Studio.Engine.Services.Configuration
{
	using System;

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
