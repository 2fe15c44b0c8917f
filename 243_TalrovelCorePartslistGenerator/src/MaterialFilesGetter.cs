/*
 * Gathers parts-list files from project documents. Each document path gets two providers, and
 * every provider that can read parts-list files contributes its lists. Results come out in
 * document order, then provider order, and are materialised into an array.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Partslist.Persistence;
using Talrovel.Common.Partslist.Services;
using Talrovel.Core.Partslist.Generator.DocumentProvider;

namespace Talrovel.Core.Partslist.Generator
{
	public static class MaterialFilesGetter
	{
		public const string ManuelleStücklisteFilename = "ManuelleStückliste";
		public const string ProjectStücklisteFilename = "Projektstückliste";

		public static IEnumerable<DocumentStücklistenFile> GetDocumentStücklistenFiles(IEnumerable<string> projektDokumente)
		{
			return projektDokumente.SelectMany(GetDocumentStücklistenFiles, (doc, file) => file).ToArray();
		}

		private static IEnumerable<DocumentStücklistenFile> GetDocumentStücklistenFiles(string document)
		{
			var materialProviders = new IMaterialProvider[]
			{
				new DenCalcMaterialProvider(document),
				new DefaultMaterialProvider(document),
			};
			// Both providers may contribute for the same document; none matching yields nothing.
			var partslistFilesFound = materialProviders.Where(p => p.CanReadPartListFiles);
			foreach (var materialProvider in partslistFilesFound)
			{
				foreach (var item in materialProvider.GetStücklisten())
				{
					yield return item;
				}
			}
		}
	}
}
