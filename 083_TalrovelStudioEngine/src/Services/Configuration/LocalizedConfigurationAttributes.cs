namespace Talrovel.Studio.Engine.Services.Configuration
{
	using System;
	using System.ComponentModel;
	using System.Windows;

	/// <summary>
	/// Reads a string of a XAML resource dictionary (given by its pack URI) by key; the key itself when the
	/// dictionary or the key cannot be had.
	/// </summary>
	internal static class ResourceDictionaryString
	{
		public static string Get(string dictionaryUri, string key)
		{
			try
			{
				var dictionary = new ResourceDictionary { Source = new Uri(dictionaryUri, UriKind.RelativeOrAbsolute) };
				return dictionary[key] as string ?? key;
			}
			catch (Exception)
			{
				return key;
			}
		}
	}

	/// <summary>
	/// The display name of a setting, taken from a string resource dictionary.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
	public class LocalizedDisplayNameAttribute : DisplayNameAttribute
	{
		private readonly string _dictionaryUri;
		private readonly string _key;

		public LocalizedDisplayNameAttribute(string dictionaryUri, string key)
		{
			_dictionaryUri = dictionaryUri;
			_key = key;
		}

		public override string DisplayName => ResourceDictionaryString.Get(_dictionaryUri, _key);
	}

	/// <summary>
	/// The description of a setting, taken from a string resource dictionary.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
	public class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		private readonly string _dictionaryUri;
		private readonly string _key;

		public LocalizedDescriptionAttribute(string dictionaryUri, string key)
		{
			_dictionaryUri = dictionaryUri;
			_key = key;
		}

		public override string Description => ResourceDictionaryString.Get(_dictionaryUri, _key);
	}
}
