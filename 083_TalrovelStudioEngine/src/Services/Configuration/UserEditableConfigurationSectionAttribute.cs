/*
 * Marks a class as a configuration section the user may edit, storing the category string given to
 * the constructor.
 */
namespace Talrovel.Studio.Engine.Services.Configuration
{
	using System;

	[AttributeUsage(AttributeTargets.Class)]
	public class UserEditableConfigurationSectionAttribute : Attribute
	{
		public string Categorie { get; private set; }

		public UserEditableConfigurationSectionAttribute(string categorie)
		{
			Categorie =categorie;
		}
	}
}
