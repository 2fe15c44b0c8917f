/*
 * Generic lookup that returns an object of type T for a manufacturer id string, covariant in T.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Talrovel.Common.Utilities;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Utils;

namespace Talrovel.Material.Articles.Contract
{
	public interface IByManufacturerId<out T> where T : class
	{
		T TryGet(String manufacturerId);
	}
}
