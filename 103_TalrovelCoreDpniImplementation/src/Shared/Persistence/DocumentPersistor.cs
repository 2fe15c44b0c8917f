using System.IO;
using System.Xml.Serialization;
using Talrovel.Core.Dpni.Implementation.Model;
using Talrovel.Core.Dpni.Contracts.Persistence;

namespace Talrovel.Core.Dpni.Implementation.Shared.Persistence
{
	public class DocumentPersistor
	{
		/// <summary>
		///  Loads the document data from a file.
		/// </summary>
		/// <param name="filename"> The filename of the document. </param>
		/// <returns> The document data. </returns>
		public static IDocumentData Load(string filename)
		{
			Model.DocumentData document; ;
			using (Stream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				XmlSerializer deserializer = new XmlSerializer(typeof(Model.DocumentData));
				document = (Model.DocumentData)deserializer.Deserialize(stream);
			}

			return document;
		}

		/// <summary>
		/// Speichert den Dokumentinhalt.
		/// </summary>
		/// <param name="filename"> Der Dateiname. </param>
		/// <param name="documentData"> Die Inhalte. </param>
		public static void Save(string filename, IDocumentData documentData)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(Model.DocumentData));
			using (StreamWriter writer = new StreamWriter(filename))
			{

				serializer.Serialize(writer, documentData);
				writer.Close();
			}
		}
	}
}
