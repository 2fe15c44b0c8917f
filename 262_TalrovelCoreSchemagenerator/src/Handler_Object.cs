/*
 * Builds the list of graphic objects on offer for one trade module and hands it to a data
 * receiver. Init clears the list, maps the module to an inclusive range of image types and a trade
 * ID, then reads the application's config file for a manufacturer entry that lists that trade and
 * collects its Symbol names. It then walks the image range and adds a GraphicObject_Object for
 * each type whose name after the first underscore is among those symbols, or for every type when
 * no matching config section exists. Redraw pushes the current list to the receiver, so it only
 * shows what the latest Init produced. Drops are passed to the parent form, and commands are
 * ignored.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// Handler for the object collection
	/// Controls object drag and drop functionality
	/// Collects all objects in a list
	/// </summary>
	public class Handler_Object : IDropReceiver
    {
	    /// <summary>
	    /// Holds the object list that Init rebuilds and Redraw sends to m_DataReceiver.
	    /// </summary>
	    readonly ObjectData                 m_Data;
        readonly IReceiver_ObjectData       m_DataReceiver;
        readonly GridType                   m_gridType;
        /// <summary>
        /// Set by Init and not readonly, because a handler can be re-initialised for another
        /// module.
        /// </summary>
        Modul m_Modul;
        readonly IDropReceiver              m_pParentForm;

		// ______________________________________________________
        public Handler_Object(IDropReceiver pParentForm, IReceiver_ObjectData DataReceiver)
        {
            m_Data              = new ObjectData();
            m_pParentForm       = pParentForm;
            m_DataReceiver      = DataReceiver;
            m_gridType          = GridType.Object;
            m_Modul             = Modul.NONE;
        }
		// ______________________________________________________
        public GridType GetHandlerGridType()
        {
            return m_gridType; 
        }

		// ______________________________________________________
        public Modul GetModul()
        {
            return m_Modul;
        }
		// ______________________________________________________
        public void OnReceiveCommand(Command cmd, int nData1, int nData2)
        {
        }
		// ______________________________________________________
        public void OnReceiveDrop(GraphicObject_Base graphicObjectSender, GraphicObject_Base graphicObjectReceiver)
        {
            // Drops are not handled here; the parent form gets both objects unchanged.
            m_pParentForm.OnReceiveDrop(graphicObjectSender, graphicObjectReceiver);
        }
		// ______________________________________________________
        public void Init(Modul modul)
        {
            ImageType startImageType;
            ImageType endImageType;
            string strTradeID;
            XmlDocument oXmlDoc;
            XmlElement oRoot;
            XmlNodeList tradeNodes;
            XmlNodeList objectNodes;
            // Starts true and is cleared only when loading the config file throws for any reason,
            // such as a missing or malformed file.
            bool bXMLConfigFileFound = true;
            // Stays false unless a trade element with the matching tradeID is found; while false,
            // every type in the range is listed.
            bool bXMLSectionFound = false;
            ArrayList objectTypeList;
            bool bAllObjects;

            // The list is cleared first, so calling Init again replaces the previous module's
            // objects instead of adding to them.
            m_Data.m_ObjectList.Clear();
            m_Modul = modul;

            // Each known module gives the first and last image type of its range plus the tradeID
            // to look for in the config file.
            switch (modul)
            {
                case Modul.TW: startImageType = ImageType.TW01_Waschtisch; endImageType = ImageType.TW45_SpuelEinheit; strTradeID = "TW"; break;
                case Modul.AW: startImageType = ImageType.AW01_Waschtisch; endImageType = ImageType.AW45_SpuelVentilmitBegr; strTradeID = "AW"; break;
                case Modul.HZ: startImageType = ImageType.HZ01_Plattenheizkoerper; endImageType = ImageType.HZ16_WAERMETAUSCHER_KLIMAGERÄT; strTradeID = "HZ"; break;
                case Modul.NG: startImageType = ImageType.NG02_GasHerdH; endImageType = ImageType.NG13_GasTherme; strTradeID = "NG"; break;
                // An unknown module gives a range of the single value TW_GO_ERROR and an empty
                // trade ID.
                default: startImageType = ImageType.TW_GO_ERROR; endImageType = ImageType.TW_GO_ERROR; strTradeID = ""; break;
            }

            // get settings from config-file
            oXmlDoc = new XmlDocument();
            try
            {
                // The file is looked up in the application folder under a fixed name, not in the
                // current working directory.
                oXmlDoc.Load(Path.Combine(MyGlobals.g_strApplicationPath, "Talrovel.Core.Schemagenerator.dll.config"));
            }
            catch (System.Exception)
            {
                bXMLConfigFileFound = false;
            }

            objectTypeList = new ArrayList();
            if (bXMLConfigFileFound)
            {
                bXMLSectionFound = false;
                // Manufacturer nodes are examined until one of them lists the trade. A config file
                // without this path yields no manufacturer nodes.
                oRoot = oXmlDoc.SelectSingleNode("schemagenerator/configuration") as XmlElement;
                tradeNodes = oRoot != null ? oRoot.SelectNodes("manufacturer") : oXmlDoc.SelectNodes("schemagenerator/configuration/manufacturer");
                foreach (XmlNode tradeNode in tradeNodes)
                {
                    objectNodes = tradeNode.SelectNodes("trade");
                    foreach (XmlNode objectNode in objectNodes)
                    {
                        // The comparison is exact and case-sensitive.
                        if (strTradeID == objectNode.Attributes["tradeID"].Value)
                        {
                            bXMLSectionFound = true;
                            XmlNodeList nodeList = objectNode.SelectNodes("Symbol");
                            foreach (XmlNode node in nodeList)
                            {
                                objectTypeList.Add(node.InnerText);
                            }
                            // Only the first matching trade element is used; its Symbol names fill
                            // objectTypeList.
                            break;
                        }
                    }
                    // Also leaves the manufacturer loop, so a trade listed by several
                    // manufacturers takes its symbols from the first one only.
                    if (bXMLSectionFound)
                        break;
                }
            }
            // Steps through every underlying value from start to end, both included, so the range
            // depends on the enum's declaration order.
            for (ImageType imageType = startImageType; imageType <= endImageType; imageType++)
            {
                if (bXMLSectionFound)
                {
                    bAllObjects = false;
                    string objectType = imageType.ToString();
                    // Strips everything up to and including the first underscore; for example,
                    // "TW01_Waschtisch" becomes "Waschtisch". A name without an underscore gives
                    // IndexOf -1, so nothing is removed.
                    objectType = objectType.Remove(0, objectType.IndexOf('_')+1);
                    foreach (string type in objectTypeList)
                    {
                        if (objectType == type)
                        {
                            // Set on any match; the loop keeps running, but a later mismatch never
                            // clears the flag.
                            bAllObjects = true;
                        }
                    }
                }
                else
                {
                    // With no config file or no matching section, no filter applies and the whole
                    // range is listed.
                    bAllObjects = true;
                }

                if (bAllObjects)
                {
                    GraphicObject_Base goNew = new GraphicObject_Object(imageType, this);
                    m_Data.m_ObjectList.Add(goNew);
                }
            }
        }
		// ______________________________________________________
        public void Redraw()
        {
            // Sends the same ObjectData instance each time, so the receiver sees whatever the last
            // Init built.
            m_DataReceiver.OnReceiveData(m_Data);
        }
    }// end class
}// end namespace
