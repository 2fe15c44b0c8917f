/*
 * Wraps an XML document of surface and boqitem elements in the hsi namespace. Each constructor
 * first runs CheckHSIFile, which streams the file through a reader validating against an embedded
 * schema, gathers errors into ErrorMessages and clears IsValid; doc loads the file only if it
 * passed. XPath queries use the hsi prefix registered in nsm. Remove, RemoveAll and AddSurface
 * save to disk at once, and ImportTo merges this file's surfaces and boq items into another file,
 * tagging the surfaces imported.
 */
using System;
using System.Collections.Specialized;
using System.Resources;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;

namespace Talrovel.HSI
{
	/// <summary>
	/// Beschreibt ein HSI-File
	/// </summary>
	public class HSIFile
	{
		#region private member
		private System.Resources.ResourceManager rm = new ResourceManager("Talrovel.HSI.strings", typeof(HSIFile).Assembly);
		private XmlDocument	doc = new XmlDocument();
		private string filename = string.Empty;
		private System.Xml.XmlNamespaceManager nsm;
		/// <summary>
		/// Starts true and is only cleared, by the check or by the validation handler.
		/// </summary>
		private bool isValid = true;
		private string version = string.Empty;
		private StringCollection errorMessages = new StringCollection();
		#endregion
	
		#region eigenschaft document
		public XmlDocument Document { get { return doc; } }
		public XmlNamespaceManager Manager { get { return nsm; } }
		public string FileName { get { return filename; } }
		public bool IsValid { get { return isValid; } }
		public string Version { get { return version; } }
		public StringCollection ErrorMessages { get { return errorMessages; } }
		#endregion
		
		#region constructor
		/// <summary>
		/// When the file is missing or fails the check, doc keeps the empty skeleton, and a later
		/// Save writes that skeleton to filename.
		/// </summary>
		public HSIFile(string filename)
		{
			// Leeres XmlDocument anlegen
			doc.LoadXml("<?xml version=\"1.0\" encoding=\"iso-8859-2\"?><surfaces xmlns=\"http://talrovel.de/hsi\" version=\"1.0\"></surfaces>");			
			
			// Filenamen merken und speichern
			this.filename = filename;

			// Wenn File existiert dann dieses laden, ist gültiges XML?
			if (File.Exists(filename)) 
			{
				// An empty required version turns the version comparison off.
				CheckHSIFile(string.Empty);
				if (isValid) 
				{
					doc.Load(filename);
				}
			}

			// Schlost muss immer vorhanden sein, egal ob das File existiert oder nicht
			nsm = new XmlNamespaceManager(doc.NameTable);
			nsm.AddNamespace("hsi", "http://talrovel.de/hsi");
		}

		/// <summary>
		/// The file must exist and its root version must equal requiredVersion; if the check fails,
		/// doc stays empty and Surfaces returns null.
		/// </summary>
		public HSIFile(string filename, string requiredVersion)
		{
			// Filenamen merken und speichern
			this.filename = filename;

			// Ist das File gültig?
			CheckHSIFile(requiredVersion);
			if (isValid) 
			{
				doc.Load(filename);
			}

			// Schlost muss immer vorhanden sein, egal ob das File existiert oder nicht
			nsm = new XmlNamespaceManager(doc.NameTable);
			nsm.AddNamespace("hsi", "http://talrovel.de/hsi");
		}
		#endregion

		public void Save()
		{
			doc.Save(filename);
		}

		/// <summary>
		/// Parses the file once just to validate it; the caller then loads it a second time.
		/// </summary>
		private void CheckHSIFile(string requiredVersion) 
		{
			// XmlReader für schema erzeugen
			System.Xml.XmlTextReader xsdreader = new XmlTextReader(this.GetType().Assembly.GetManifestResourceStream("Talrovel.HSI.hsi.xsd"));
			XmlSchemaSet schemaset = new XmlSchemaSet();
			schemaset.Add("http://talrovel.de/hsi", xsdreader);
			xsdreader.Close();

			// XmlReader für HSI-File erzeugen mit Settings
			XmlReaderSettings readersettings = new XmlReaderSettings();
			readersettings.ValidationType = ValidationType.Schema;
			readersettings.Schemas = schemaset;
			// With a handler attached, schema errors are reported here instead of thrown, so
			// reading continues and every violation is collected.
			readersettings.ValidationEventHandler += new ValidationEventHandler(this.reader_ValidationEventHandler);
			// Create sits before the try, so an error opening the file reaches the caller instead
			// of ErrorMessages.
			XmlReader reader = XmlReader.Create(filename, readersettings);
			try 
			{
				while(reader.Read()) 
				{
					if (reader.IsStartElement("surfaces")) 
					{
						// Dateiversion
						version = reader.GetAttribute("version");

						// Hier prüfen ob die angeforderte Version vorliegt
						if (requiredVersion != string.Empty) 
						{
							// A missing attribute (null) fails too; for example, required "1.0"
							// against a file with "1.1" throws and ends the read.
							if (version == null || requiredVersion != version)
							{
								throw new Exception(rm.GetString("WrongFileVersion"));
							}			
						}
					}
				}			
			}
			catch (Exception ex) 
			{
				// Also catches XmlException for malformed XML; either error stops reading at that
				// point.
				errorMessages.Add(ex.Message);
				isValid = false;
			}
			finally 
			{
				reader.Close();
			}
		}	
		
		private void reader_ValidationEventHandler(object sender, ValidationEventArgs e) 
		{
			errorMessages.Add(e.Message);
			isValid = false;
		}

		// Liefert im Falle eines Überschreibens false zurück
		public bool ImportTo(string filename) 
		{
			// The new target is a copy of this file on disk, so changes in doc that have not been
			// saved are not carried over.
			if (!File.Exists(filename)) 
			{
				// Datei kopieren, damit das Kopfelement mit geklont wird
				File.Copy(this.filename, filename);
				
				XmlDocument cdoc = new XmlDocument();
				cdoc.Load(filename);
				cdoc.CreateXmlDeclaration("1.0", "iso-8859-2", null);
				XmlNamespaceManager cnsm = new XmlNamespaceManager(cdoc.NameTable);
				cnsm.AddNamespace("hsi", "http://talrovel.de/hsi");
				
				// Attribut für Imported anfügen
				XmlNodeList cnsurfaces = cdoc.SelectNodes("hsi:surfaces/hsi:surface", cnsm);
				foreach(XmlNode node in cnsurfaces)  
				{
					XmlAttribute apped = cdoc.CreateAttribute("imported");
					apped.Value = "true";
					node.Attributes.Append(apped);
				}
				cdoc.Save(filename);
				return true;
			}
			else 
			{
				// An existing target keeps its own surfaces; earlier imports and boq items without
				// an own surface are replaced.
				XmlDocument cdoc = new XmlDocument();
				cdoc.Load(filename);
				cdoc.CreateXmlDeclaration("1.0", "iso-8859-2", null);
				XmlNamespaceManager cnsm = new XmlNamespaceManager(cdoc.NameTable);
				cnsm.AddNamespace("hsi", "http://talrovel.de/hsi");
				
				// Attribut für Imported suchen und Message
				XmlNodeList cnsurfaces = cdoc.SelectNodes("hsi:surfaces/hsi:surface", cnsm);
				bool foundImported = false;
				foreach(XmlNode node in cnsurfaces)  
				{
					XmlAttribute appedImported = node.Attributes["imported"];
					if (appedImported != null) 
					{
						if (appedImported.Value == "true") 
						{
							foundImported = true;
							break;
						}
					}
				}

				// Warnung wenn die Datei öfter importiert wird.
				if (foundImported) 
				{
					// Declining returns false before anything is changed or saved.
					if(MessageBox.Show(this.rm.GetString("DeleteOldSurfaces"), this.rm.GetString("Attention"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						return false;
					}
				}

				// Alle Nodes mit Attribut imported aus Zieldatei raus, Boq-Items eigener Flächen bleiben
				for (int i = 0; i < cdoc.DocumentElement.ChildNodes.Count; )  
				{	
					// The index advances only when a node stays, because RemoveChild shifts later
					// children down: removing an imported child at 0 moves the next one to 0,
					// which is then tested.
					XmlNode node = cdoc.DocumentElement.ChildNodes[i];
					XmlAttribute attrImported = node.Attributes == null ? null : node.Attributes["imported"];
					// A boqitem goes unless a non-imported surface shares its building, floor,
					// room and index.
					if ((node.Name == "surface" && attrImported != null && attrImported.Value == "true")
						||
						(node.Name == "boqitem" && !HasOwnSurface((XmlElement)node))) 
					{
						cdoc.DocumentElement.RemoveChild(node);
					}
					else 
					{
						i++;
					}
				}

				// Alle Nodes aus Quelldatei rein
				XmlNodeList nsurfaces = doc.SelectNodes("hsi:surfaces/hsi:surface", nsm);
				foreach(XmlNode node in nsurfaces)  
				{
					XmlNode impnode = cdoc.ImportNode(node, true);
					XmlAttribute apped = cdoc.CreateAttribute("imported");
					apped.Value = "true";
					impnode.Attributes.Append(apped);
					cdoc.DocumentElement.AppendChild(impnode);
				}
				
				// BOQItems mit raus
				XmlNodeList nbitems = doc.SelectNodes("hsi:surfaces/hsi:boqitem", nsm);
				// Source boqitems go in untagged, so a later import removes them again unless an
				// own surface matches them.
				foreach(XmlNode node in nbitems)  
				{
					XmlNode impnode = cdoc.ImportNode(node, true);
					cdoc.DocumentElement.AppendChild(impnode);
				}

				// Speichern
				cdoc.Save(filename);
				return true;
			}
		}
		
		/// <summary>
		/// True when a surface that was not imported has the boqitem's building, floor, room and index.
		/// </summary>
		private static bool HasOwnSurface(XmlElement boqitem)
		{
			// GetAttribute yields an empty string for a missing attribute, so two elements that
			// both lack index still match on it.
			foreach (XmlNode node in boqitem.ParentNode.ChildNodes)
			{
				XmlElement surface = node as XmlElement;
				if (surface != null && surface.Name == "surface" && surface.GetAttribute("imported") != "true"
					&& surface.GetAttribute("building") == boqitem.GetAttribute("building") && surface.GetAttribute("floor") == boqitem.GetAttribute("floor")
					&& surface.GetAttribute("room") == boqitem.GetAttribute("room") && surface.GetAttribute("index") == boqitem.GetAttribute("index"))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Builds fresh wrappers on each call; they point at the live nodes, so their setters
		/// change doc directly.
		/// </summary>
		public HSISurface[] Surfaces 
		{
			get 
			{
				if (doc.DocumentElement != null) 
				{
					// Alle Childnodes von Structures suchen
					XmlNodeList sList = null;
					sList = doc.SelectNodes("hsi:surfaces/hsi:surface", nsm);
					
					// Neue Structurenarry anlegen
					HSISurface[] surfaceArr = new HSISurface[sList.Count];
					for(int i=0; i<sList.Count; i++)
						surfaceArr[i] = new HSISurface(sList[i]);
					
					// Strukturen zurückgeben
					return surfaceArr;
				}
				else {
					// Keine Surfaces
					return null;
				}
			}
		}

		/// <summary>
		/// Löscht alle Heizflächen und reinitiliasiert das schema
		/// </summary>
		public void RemoveAll() 
		{
			// XmlElement.RemoveAll also drops the root's attributes, which is why version is added
			// back.
			this.doc.DocumentElement.RemoveAll();
		
			// Initalisieren, Version anfügen
			XmlAttribute attr = doc.CreateAttribute("version");
			attr.Value = "1.0";
			doc.DocumentElement.Attributes.Append(attr);

			Save();
		}
		
		/// <summary>
		/// Removing an imported surface removes every imported surface and a matching boqitem for
		/// each, not only the one given; each needs all four identity attributes, or reading them
		/// throws.
		/// </summary>
		public void Remove(HSISurface surface) 
		{
			if (surface.Imported) {
				// Alle Node unter Imported entfernen
				foreach(HSISurface impsurface in Surfaces) {
					// Surfaces is built as an array before the loop, so removing nodes inside the
					// loop does not disturb the iteration.
					if (impsurface.Imported) {
						
						// HSI-Item löschen
						RemoveBoqItem(impsurface.XmlBaseNode.Attributes["building"].Value,
							impsurface.XmlBaseNode.Attributes["floor"].Value,
							impsurface.XmlBaseNode.Attributes["room"].Value,
							impsurface.XmlBaseNode.Attributes["index"].Value);

						doc.DocumentElement.RemoveChild(impsurface.XmlBaseNode);
					}
				}
			}
			else {
				
				// HSI-Item löschen
				RemoveBoqItem(surface.XmlBaseNode.Attributes["building"].Value,
					surface.XmlBaseNode.Attributes["floor"].Value,
					surface.XmlBaseNode.Attributes["room"].Value,
					surface.XmlBaseNode.Attributes["index"].Value);

				// Einfach entfernen
				doc.DocumentElement.RemoveChild(surface.XmlBaseNode);
			}
			Save();
		}

		/// <summary>
		/// Only the first boqitem whose four attributes all exist and match is removed.
		/// </summary>
		private void RemoveBoqItem(string building, string floor, string room, string index) 
		{
			// BOQ-Eintrag in Dokument suchen
			XmlNode boqitem = null;
			foreach (XmlElement node in doc.SelectNodes("hsi:surfaces/hsi:boqitem", nsm))
			{
				if (node.HasAttribute("building") && node.GetAttribute("building") == building
					&& node.HasAttribute("floor") && node.GetAttribute("floor") == floor
					&& node.HasAttribute("room") && node.GetAttribute("room") == room
					&& node.HasAttribute("index") && node.GetAttribute("index") == index)
				{
					boqitem = node;
					break;
				}
			}

			// BOQ-Item entfernen
			if (boqitem != null) 
			{
				doc.DocumentElement.RemoveChild(boqitem);
			}
		}

		/// <summary>
		/// Imports the first root child of an embedded template into doc; the node stays detached
		/// until AddSurface.
		/// </summary>
		public HSISurface CreateSuface() 
		{
			// Neue Fläche erstellen
			XmlDocument tmpdoc = new XmlDocument();
			System.IO.Stream stream = this.GetType().Assembly.GetManifestResourceStream("Talrovel.HSI.NewSurface.xml");
			tmpdoc.Load(stream);
			stream.Close();
			return new HSISurface(doc.ImportNode(tmpdoc.DocumentElement.ChildNodes[0], true));
		}

		public void AddSurface(HSISurface surface) 
		{
			// Prepending makes the new surface first in Surfaces; Normalize merges adjacent text
			// nodes before saving.
			doc.DocumentElement.PrependChild(surface.XmlBaseNode);
			doc.DocumentElement.Normalize();
			this.Save();
		}
	}
}
