/*
 * Saves objects as pink XML files or as graphs, loading the schema each time from
 * "<mapName>.pinkmap" in PinkMapDirectory. The map name is also written as the format name. The
 * archive overload falls back to the file name as map name and asks the archive for the target
 * path.
 */
using System.IO;
using Talrovel.Core.PinkPersistence.Archiv;
using Talrovel.Core.PinkPersistence.Helper;
using Talrovel.Core.PinkPersistence.Schema;

namespace Talrovel.Core.PinkPersistence.Utils
{
	public class PinkExportUtils : IPinkExportUtils
	{
		public string PinkMapDirectory { get; }

		public PinkExportUtils(string pinkMapDirectory)
		{
			this.PinkMapDirectory = pinkMapDirectory;
		}

		public void SaveObjectToFile(object obj, string fileName, PinkArchiv archiv, string mapName)
		{
			if (mapName == null)
			{
				mapName = fileName;
			}

			// The archive decides where the file lives; only the base name plus ".xml" is passed
			// in.
			var filePath = archiv.ProvidePath(fileName + ".xml");

			SaveObjectToFile(obj, filePath, mapName);
		}

		public PinkSerializer CreatePinkSerializer(string mapName)
		{
			return new PinkSerializer(this.GetPinkMap(mapName));
		}

		public void SaveObjectToFile(object obj, string filePath, string mapName)
		{
			var serializer = this.CreatePinkSerializer(mapName);

			serializer.Serialize(obj, mapName, filePath);
		}

		public void SaveGraphViz(object obj, string filename, string mapName)
		{
			// Builds the object list without writing XML and hands it to GraphViz.SaveAsGraph.
			var pos = new PinkObjectListSerializer(this.GetPinkMap(mapName));

			var objectList = pos.Serialize(obj, mapName);

			GraphViz.SaveAsGraph(objectList, filename);
		}

		private PinkMap GetPinkMap(string mapName)
		{
			return PinkMap.ReadFromFile(Path.Combine(this.PinkMapDirectory, mapName + ".pinkmap"));
		}
	}
}
