/*
 * Loads the unfiltered product data and the product services once per application on a background
 * task and hands them out asynchronously. Start must be called before either getter. The getters
 * await the load task and then return the static fields it filled.
 */
using System;
using System.Threading.Tasks;

namespace Talrovel.Core.Products
{
	public static class ProductDataLoader
	{
		private static IUnfilteredProductData _unfilteredProductData;
		private static IProductServices _productServices;

		private static Task _loadProductDataTask;

		public static async Task<IUnfilteredProductData> GetUnfilteredProductDataAsync()
		{
			await _loadProductDataTask.ConfigureAwait(false);

			return _unfilteredProductData;
		}

		public static async Task<IProductServices> GetProductServicesAsync()
		{
			await _loadProductDataTask.ConfigureAwait(false);

			return _productServices;
		}

		public static void Start(string programDataFolder, string adapterCachePath)
		{
			if(_loadProductDataTask != null)
			{
				throw new InvalidOperationException("ProductDataLoader.Start darf nur einmal pro Applikation aufgerufen werden.");
			}

			// The task is created and then started separately. An exception thrown by
			// LoadProductData surfaces when a getter awaits the task.
			_loadProductDataTask = new Task(() => LoadProductData(programDataFolder, adapterCachePath));
			_loadProductDataTask.Start();
		}

		private static void LoadProductData(string programDataFolder, string adapterCachePath)
		{
			_unfilteredProductData = new UnfilteredProductData(programDataFolder);
			_productServices = new ProductServices(_unfilteredProductData, programDataFolder, adapterCachePath);
		}
	}
}
