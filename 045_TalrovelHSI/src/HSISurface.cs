/*
 * Wraps one surface element of an HSI document, mapping each property to a child element reached
 * by an hsi-prefixed XPath relative to that element. Getters read InnerText and convert it,
 * falling back to an empty string, 0, false or DateTime.MinValue when the element is missing or
 * unparsable. Element setters only overwrite existing elements and otherwise do nothing, since the
 * properties drop the helpers' bool result. The four identity attributes are read directly and
 * combine into InternalID, while the Get* queries scan every child of the owning document's root,
 * whichever surface they are called on.
 */
using System;
using System.Collections.Specialized;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;

namespace Talrovel.HSI
{
	/// <summary>
	/// Beschreibt eine Heizfläche im HSI-File.
	/// </summary>
	public class HSISurface
	{
		/// <summary>
		/// The live node inside the owning document; every setter edits that document, which
		/// reaches disk only when HSIFile saves it.
		/// </summary>
		private XmlNode baseNode;
		/// <summary>
		/// Prefixed XPath needs a manager; this one maps hsi to the same URI that HSIFile uses, on
		/// the owner document's name table.
		/// </summary>
		private XmlNamespaceManager nsmanager;

		/// <summary>
		/// HSIFile removes and prepends this very node, so it must stay the node held in the
		/// document.
		/// </summary>
		public XmlNode XmlBaseNode { get { return this.baseNode; } }

		/// <summary>
		/// Fixes the decimal point for doubles and the date layout: "12.5" reads as 12.5 here,
		/// whereas a German culture would take the point as a group separator and give 125.
		/// </summary>
		private CultureInfo culture = new CultureInfo("en-US");
		// Konstructor
		public HSISurface(XmlNode xsurface)	{
			baseNode = xsurface;
			nsmanager = new XmlNamespaceManager(baseNode.OwnerDocument.NameTable);
			nsmanager.AddNamespace("hsi", ("http://talrovel.de/hsi"));
		}

		#region Identifizierungsfelder
		/// <summary>
		/// The attribute must already exist: GetNamedItem returns null for a missing one, so both
		/// get and set throw, and the setter cannot create it. The same holds for Floor, Room and
		/// Index.
		/// </summary>
		public string Building { 
			get { return ((XmlAttribute)baseNode.Attributes.GetNamedItem("building")).Value; }
			set { ((XmlAttribute)baseNode.Attributes.GetNamedItem("building")).Value = value; }
		}
		public string Floor { 
			get { return ((XmlAttribute)baseNode.Attributes.GetNamedItem("floor")).Value; }
			set { ((XmlAttribute)baseNode.Attributes.GetNamedItem("floor")).Value = value; }
		}
		public string Room { 
			get { return ((XmlAttribute)baseNode.Attributes.GetNamedItem("room")).Value; }
			set { ((XmlAttribute)baseNode.Attributes.GetNamedItem("room")).Value = value; }
		}
		public string Index { 
			get { return ((XmlAttribute)baseNode.Attributes.GetNamedItem("index")).Value; }
			set { ((XmlAttribute)baseNode.Attributes.GetNamedItem("index")).Value = value; }
		}

		/// <summary>
		/// A missing attribute leaves the cast result null so that .Value throws, which the catch
		/// turns into false; only the exact text "true" counts.
		/// </summary>
		public bool Imported {
			get { 
				try {
					if (((XmlAttribute)baseNode.Attributes.GetNamedItem("imported")).Value == "true") {
						return true;
					}
					else {
						return false;
					}
				}
				catch {
					return false;
				}
			}
		}

		/// <summary>
		/// Trims the input and replaces every character that is not an ASCII letter or digit with
		/// an underscore: " Haus 1/A " becomes "Haus_1_A" and "Küche" becomes "K_che". Distinct
		/// inputs such as "a b" and "a/b" can give the same result.
		/// </summary>
		private string GetInternalString(string str) 
		{
			string newstr = string.Empty;			
			
			// Neues String zusammenbauen
			foreach(char c in str.Trim())
			{
				if(	(c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9')) {
					newstr += c.ToString();
				}
				else 
				{
					newstr += "_";
				}
			}			
			return newstr;
		}

		public string InternalID 
		{
			get 
			{
				// For building "B 1", floor "EG", room "1.01" and index "2", this yields
				// "HSI@B_1@EG@1_01@2".
				return string.Format("HSI@{0}@{1}@{2}@{3}", GetInternalString(Building), GetInternalString(Floor), GetInternalString(Room), GetInternalString(Index));
			}
		}
		#endregion

		#region BaseNode
		/// <summary>
		/// Reads the direct child desc, unlike VDI3805Description, which reads valve/desc.
		/// </summary>
		public string Description {
			get { return GetStringValue("hsi:desc"); }
			set { SetStringValue("hsi:desc", value); }
		}
		public int Kind {
			get { return GetIntValue("hsi:kind"); }
			set { SetIntValue("hsi:kind", value); }
		}
		#endregion

		#region TecData
		public string Manifold {
			get { return GetStringValue("hsi:tecdata/hsi:manifold"); }
			set { SetStringValue("hsi:tecdata/hsi:manifold", value); }
		}
		public int ConnectionDN {
			get { return GetIntValue("hsi:tecdata/hsi:connectiondn"); }
			set { SetIntValue("hsi:tecdata/hsi:connectiondn", value); }
		}
		public double Zeta {
			get { return GetDoubleValue("hsi:tecdata/hsi:zeta"); }
			set { SetDoubleValue("hsi:tecdata/hsi:zeta", value); }
		}		
		public double dp {
			get { return GetDoubleValue("hsi:tecdata/hsi:dp"); }
			set { SetDoubleValue("hsi:tecdata/hsi:dp", value); }
		}
		public double Power {
			get { return GetDoubleValue("hsi:tecdata/hsi:power"); }
			set { SetDoubleValue("hsi:tecdata/hsi:power", value); }
		}
		public double RedPower {
			get { return GetDoubleValue("hsi:tecdata/hsi:redpower"); }
			set { SetDoubleValue("hsi:tecdata/hsi:redpower", value); }
		}
		public double Massflow {
			get { return GetDoubleValue("hsi:tecdata/hsi:massflow"); }
			set { SetDoubleValue("hsi:tecdata/hsi:massflow", value); }
		}
		public double Flowtemp {
			get { return GetDoubleValue("hsi:tecdata/hsi:flowtemp"); }
			set { SetDoubleValue("hsi:tecdata/hsi:flowtemp", value); }
		}
		public double Spread {
			get { return GetDoubleValue("hsi:tecdata/hsi:spread"); }
			set { SetDoubleValue("hsi:tecdata/hsi:spread", value); }
		}
		public double WaterVolume {
			get { return GetDoubleValue("hsi:tecdata/hsi:watervolume"); }
			set { SetDoubleValue("hsi:tecdata/hsi:watervolume", value); }
		}
		#endregion

		#region Radiator
		public double Massflowpart {
			get { return GetDoubleValue("hsi:radiator/hsi:massflowpart"); }
			set { SetDoubleValue("hsi:radiator/hsi:massflowpart", value); }
		}
		#endregion
	
		#region Graphic
		#region Layout
		public string GraphicType {
			get { return GetStringValue("hsi:dimensions/hsi:type"); }
			set { SetStringValue("hsi:dimensions/hsi:type", value); }
		}
		public string GraphicOccupiedArea {
			get { return GetStringValue("hsi:dimensions/hsi:occupiedarea"); }
			set { SetStringValue("hsi:dimensions/hsi:occupiedarea", value); }
		}
		public string GraphicPeripheralArea {
			get { return GetStringValue("hsi:dimensions/hsi:peripheralarea"); }
			set { SetStringValue("hsi:dimensions/hsi:peripheralarea", value); }
		}
		#endregion
		
		#region Dimensions
		public int GraphicHeight {
			get { return GetIntValue("hsi:dimensions/hsi:height"); }
			set { SetIntValue("hsi:dimensions/hsi:height", value); }
		}
		public int GraphicDepth {
			get { return GetIntValue("hsi:dimensions/hsi:depth"); }
			set { SetIntValue("hsi:dimensions/hsi:depth", value); }
		}
		public int GraphicLength {
			get { return GetIntValue("hsi:dimensions/hsi:length"); }
			set { SetIntValue("hsi:dimensions/hsi:length", value); }
		}
		public int GraphicSegmentCount  {
			get { return GetIntValue("hsi:dimensions/hsi:segmentcount"); }
			set { SetIntValue("hsi:dimensions/hsi:segmentcount", value); }
		}
		#endregion
		#endregion

		#region FloorHeating
		public double HeatingCircuitLength {
			get { return GetDoubleValue("hsi:floorheating/hsi:heatingcircuitlength"); }
			set { SetDoubleValue("hsi:floorheating/hsi:heatingcircuitlength", value); }
		}
		public int PipeKind {
			get { return GetIntValue("hsi:floorheating/hsi:pipekind"); }
			set { SetIntValue("hsi:floorheating/hsi:pipekind", value); }
		}
		public int FHDN {
			get { return GetIntValue("hsi:floorheating/hsi:dn"); }
			set { SetIntValue("hsi:floorheating/hsi:dn", value); }
		}
		/// <summary>
		/// Stored as "1" or "0"; see GetBoolValue for how other texts read.
		/// </summary>
		public bool FHDNVirtual {
			get { return GetBoolValue("hsi:floorheating/hsi:dnvirtual"); }
			set { SetBoolValue("hsi:floorheating/hsi:dnvirtual", value); }
		}
		public int LayingSystemOccupiedArea {
			get { return GetIntValue("hsi:floorheating/hsi:layingsystemoccupiedarea"); }
			set { SetIntValue("hsi:floorheating/hsi:layingsystemoccupiedarea", value); }
		}
		public double SurfaceOccupiedArea {
			get { return GetDoubleValue("hsi:floorheating/hsi:surfaceoccupiedarea"); }
			set { SetDoubleValue("hsi:floorheating/hsi:surfaceoccupiedarea", value); }
		}
		public int DivisionOccupiedArea {
			get { return GetIntValue("hsi:floorheating/hsi:divisionoccupiedarea"); }
			set { SetIntValue("hsi:floorheating/hsi:divisionoccupiedarea", value); }
		}
		public double LengthPeripheralArea {
			get { return GetDoubleValue("hsi:floorheating/hsi:lengthperipheralarea"); }
			set { SetDoubleValue("hsi:floorheating/hsi:lengthperipheralarea", value); }
		}
		public int LayingsystemPeripheralArea {
			get { return GetIntValue("hsi:floorheating/hsi:layingsystemperipheralarea"); }
			set { SetIntValue("hsi:floorheating/hsi:layingsystemperipheralarea", value); }
		}
		public double WidthPeripheralArea {
			get { return GetDoubleValue("hsi:floorheating/hsi:widthperipheralarea"); }
			set { SetDoubleValue("hsi:floorheating/hsi:widthperipheralarea", value); }
		}
		public int DivisionPeripheralArea {
			get { return GetIntValue("hsi:floorheating/hsi:divisionperipheralarea"); }
			set { SetIntValue("hsi:floorheating/hsi:divisionperipheralarea", value); }
		}
		public double SupplyLength {
			get { return GetDoubleValue("hsi:floorheating/hsi:supplylength"); }
			set { SetDoubleValue("hsi:floorheating/hsi:supplylength", value); }
		}
		#endregion

		#region BDH Data
		public string BDHManufacturer {
			get { return GetStringValue("hsi:bdh/hsi:manufacturer"); }
			set { SetStringValue("hsi:bdh/hsi:manufacturer", value); }
		}
		public string BDHProduct {
			get { return GetStringValue("hsi:bdh/hsi:product"); }
			set { SetStringValue("hsi:bdh/hsi:product", value); }
		}
		public string BDHOrdernumber {
			get { return GetStringValue("hsi:bdh/hsi:ordernumber"); }
			set { SetStringValue("hsi:bdh/hsi:ordernumber", value); }
		}
		#endregion

		#region VDI3805
		public string VDI3805File {
			get { return GetStringValue("hsi:valve/hsi:file"); }
			set { SetStringValue("hsi:valve/hsi:file", value); }
		}
		public string VDI3805Manufacturer {
			get { return GetStringValue("hsi:valve/hsi:manufacturer"); }
			set { SetStringValue("hsi:valve/hsi:manufacturer", value); }
		}
		public string VDI3805TGANumber {
			get { return GetStringValue("hsi:valve/hsi:tganumber"); }
			set { SetStringValue("hsi:valve/hsi:tganumber", value); }
		}
		public string VDI3805Description {
			get { return GetStringValue("hsi:valve/hsi:desc"); }
			set { SetStringValue("hsi:valve/hsi:desc", value); }
		}
		public string VDI3805Idx110 {
			get { return GetStringValue("hsi:valve/hsi:idx110"); }
			set { SetStringValue("hsi:valve/hsi:idx110", value); }
		}
		public string VDI3805Idx700 {
			get { return GetStringValue("hsi:valve/hsi:idx700"); }
			set { SetStringValue("hsi:valve/hsi:idx700", value); }
		}
		public string VDI3805Idx710_01 {
			get { return GetStringValue("hsi:valve/hsi:idx710_01"); }
			set { SetStringValue("hsi:valve/hsi:idx710_01", value); }
		}
		/// <summary>
		/// Written and read in en-US form, with the month before the day; see the date helpers.
		/// </summary>
		public DateTime VDI3805RefDate {
			get { return GetDateTimeValue("hsi:valve/hsi:refdate"); }
			set { SetDateTimeValue("hsi:valve/hsi:refdate", value); }
		}
		#endregion

		#region Strukturabfragen
		/// <summary>
		/// Liefert alle Gebäude des HSI-Files zurück.
		/// </summary>
		public string [] GetBuildings() 
		{
			// Alle Structure-Nodes durchlaufen um die Gebäude zu ermitteln
			StringCollection strColl = new StringCollection();

			// Every child of the root counts, boqitems included, and each must carry a building
			// attribute, or the indexer yields null and .Value throws. Buildings come out in
			// first-seen order without sorting.
			foreach (XmlNode node in this.XmlBaseNode.OwnerDocument.DocumentElement.ChildNodes) 
			{
				bool FoundBuilding = false;
				foreach (string building in strColl) 
				{
					if (building == node.Attributes["building"].Value) 
					{
						FoundBuilding = true;
					}
				}

				if (!FoundBuilding) 
				{
					strColl.Add(node.Attributes["building"].Value);
				}
			}
			
			// String Array initalisieren
			string [] retstr = new string[strColl.Count];

			// Strungen kopieren
			for(int i=0; i<strColl.Count; i++) 
			{
				// The returned array is new on each call, so callers may change it without
				// touching the document.
				retstr[i] = strColl[i];
			}

			return retstr;
		}

		/// <summary>
		/// Liefert alle Stockwerke für ein Gebäude zurück. Schlüsselfeld ist Gebäude, wobei
		/// keine Sortierung vorgenommen wird.
		/// </summary>
		public string [] GetFloors(string building) 
		{
			// Alle Structure-Nodes durchlaufen um die Gebäude zu ermitteln
			StringCollection strColl = new StringCollection();

			// Every root child needs a building attribute, and those of the given building also
			// need a floor attribute.
			foreach (XmlNode node in this.XmlBaseNode.OwnerDocument.DocumentElement.ChildNodes) 
			{
				// Gebäude muss passen
				if (node.Attributes["building"].Value == building) 
				{
					// Floors are de-duplicated only among nodes of the given building; floors that
					// appear only under other buildings are not listed.
					bool FoundFloor = false;
					foreach (string floor in strColl) 
					{
						if (floor == node.Attributes["floor"].Value) 
						{
							FoundFloor = true;
						}
					}

					if (!FoundFloor) 
					{
						strColl.Add(node.Attributes["floor"].Value);
					}
				}
			}
			
			// String Array initalisieren
			string [] retstr = new string[strColl.Count];

			// Strungen kopieren
			for(int i=0; i<strColl.Count; i++) 
			{
				retstr[i] = strColl[i];
			}

			return retstr;
		}

		/// <summary>
		/// Liefert alle Räume für ein Stockwerk und ein Gebäude zurück. Schlüsselfelder sind 
		/// Gebäude und Stockwerk, wobei keine Sortierung vorgenommen wird.
		/// </summary>
		public string [] GetRooms(string building, string floor) 
		{
			// Alle Structure-Nodes durchlaufen um die Gebäude zu ermitteln
			StringCollection strColl = new StringCollection();

			// Building and floor must both match exactly, case included, before a room is
			// collected; an unknown building or floor gives an empty array.
			foreach (XmlNode node in this.XmlBaseNode.OwnerDocument.DocumentElement.ChildNodes) 
			{
				// Gebäude muss passen
				if (node.Attributes["building"].Value == building && node.Attributes["floor"].Value == floor) 
				{
					bool FoundRoom = false;
					foreach (string room in strColl) 
					{
						if (room == node.Attributes["room"].Value) 
						{
							FoundRoom = true;
						}
					}

					if (!FoundRoom) 
					{
						strColl.Add(node.Attributes["room"].Value);
					}
				}
			}
			
			// String Array initalisieren
			string [] retstr = new string[strColl.Count];

			// Strungen kopieren
			for(int i=0; i<strColl.Count; i++) 
			{
				retstr[i] = strColl[i];
			}

			return retstr;
		}

		/// <summary>
		/// Liefert alle Indizies für ein Gebäude, ein Stockwerk und ein Raum zurück. Schlüsselfelder sind 
		/// Gebäude, Stockwerk und Raum, wobei keine Sortierung vorgenommen wird.
		/// </summary>
		public string [] GetIndices(string building, string floor, string room) 
		{
			// Alle Structure-Nodes durchlaufen um die Gebäude zu ermitteln
			StringCollection strColl = new StringCollection();

			// Same scan, with building, floor and room as the key; the result lists each index
			// once, in document order.
			foreach (XmlNode node in this.XmlBaseNode.OwnerDocument.DocumentElement.ChildNodes) 
			{
				// Gebäude muss passen
				if (node.Attributes["building"].Value == building && node.Attributes["floor"].Value == floor && node.Attributes["room"].Value == room) 
				{
					bool FoundIndex = false;
					foreach (string index in strColl) 
					{
						if (index == node.Attributes["index"].Value) 
						{
							FoundIndex = true;
						}
					}

					if (!FoundIndex) 
					{
						strColl.Add(node.Attributes["index"].Value);
					}
				}
			}
			
			// String Array initalisieren
			string [] retstr = new string[strColl.Count];

			// Strungen kopieren
			for(int i=0; i<strColl.Count; i++) 
			{
				retstr[i] = strColl[i];
			}

			return retstr;
		}
		#endregion

		#region helpers
		/// <summary>
		/// Takes the first node the path selects from this surface; InnerText joins all the text
		/// below it, and a missing node reads as an empty string, which the numeric getters then
		/// turn into 0.
		/// </summary>
		private string GetStringValue(string xpath)
		{
			XmlNode xnode = baseNode.SelectSingleNode(xpath, this.nsmanager);
			if (xnode != null)
			{
				return xnode.InnerText;
			}
			else
			{
				return string.Empty;
			}
		}
		/// <summary>
		/// Never creates elements: a path the node lacks returns false, and since the properties
		/// ignore that result, the value is dropped. Setting InnerText replaces all of the
		/// element's children with one text node.
		/// </summary>
		private bool SetStringValue(string xpath, string val)
		{
			XmlNode xnode = baseNode.SelectSingleNode(xpath, this.nsmanager);
			if (xnode != null)
			{
				xnode.InnerText = val;
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// int.Parse here uses the current culture rather than en-US; text such as "12.5", an empty
		/// string or a value beyond int range all read as 0.
		/// </summary>
		private int GetIntValue(string xpath)
		{
			string val =  GetStringValue(xpath);
			try
			{
				return int.Parse(val);
			}
			catch
			{
				return 0;
			}
		}

		private bool SetIntValue(string xpath, int val)
		{
			// ToString without a culture also follows the current culture.
			return SetStringValue(xpath, val.ToString());
		}

		private double GetDoubleValue(string xpath)
		{
			string val = GetStringValue(xpath);
			try
			{
				// An empty or non-numeric text throws and reads as 0, so a missing element and a
				// stored 0 look the same.
				return double.Parse(val, culture);
			}
			catch
			{
				return 0;
			}
		}

		private bool SetDoubleValue(string xpath, double val)
		{
			// Uses default formatting with en-US, so 0.5 is written as "0.5" and reads back
			// through GetDoubleValue.
			return SetStringValue(xpath, val.ToString(culture));
		}

		private bool GetBoolValue(string xpath)
		{
			string val = GetStringValue(xpath);
			try
			{
				// Only "0" and the empty string give false; any other text, "false" included,
				// reads as true.
				if (val != "0" && val != string.Empty)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
		}

		private bool SetBoolValue(string xpath, bool val)
		{
			if (val == true)
			{
				// Writes "1" or "0", the two forms that GetBoolValue maps to true and false.
				return SetStringValue(xpath, "1");
			}
			else
			{
				return SetStringValue(xpath, "0");
			}
		}

		private DateTime GetDateTimeValue(string xpath)
		{
			string val = GetStringValue(xpath);
			try
			{
				// Parsing with en-US reads the month before the day, matching what
				// SetDateTimeValue writes.
				return DateTime.Parse(val, culture);
			}
			catch
			{
				// An unparsable or missing date reads as DateTime.MinValue, like 0 for numbers.
				return DateTime.MinValue;
			}
		}

		private bool SetDateTimeValue(string xpath, DateTime val)
		{
			// Uses the en-US general format with the time to the second, so fractions of a second
			// are lost over a write and read.
			return SetStringValue(xpath, val.ToString(culture));
		}
		#endregion
	}
}
