/*
 * Holds one trade's layers and offers queries that walk every layer and its objects in list order:
 * lookup by id, filtering by class, flattening objects or connections into new lists, and setting
 * selection flags. Each flattening query builds a new list, so callers can add to or remove from
 * it without changing the layers.
 */
namespace Talrovel.Core.Schemagenerator.UniversalPipework
{
    public class UPWTrade
    {
        // private members
        private UPWLayerList layerList = new UPWLayerList(); // Gewerke
        private string id = string.Empty;                    // Gewerke ID

        // constructor
        public UPWTrade(string id) 
        {
            this.id = id;
        }

        // properties
        public UPWLayerList Layers { get { return this.layerList; } }
        public string ID { get { return this.id; } }

        // methods

        // searches for a physical equipment id
        public UPWObject GetObject(string id)
        {
            foreach (UPWLayer layer in this.layerList)
            {
                foreach (UPWObject obj in layer.Objects)
                {
                    // Ignores case through ToUpper and returns the first match in layer order, or
                    // null if none matches; a null id throws.
                    if (obj.ID.ToUpper() == id.ToUpper())
                        return obj;
                }
            }

            return null;
        }

        // returns all Objects of klasse
        public UPWObjectList GetObjects(string cls)
        {
            var result = new UPWObjectList();
            foreach (UPWLayer layer in this.layerList)
            {
                result.AddRange(layer.Objects.GetObjects(cls));
            }
            return result;
        }
        /// <summary>
        /// Order is layer by layer and then each layer's objects, which is the order that
        /// index-based callers rely on.
        /// </summary>
        public System.Collections.Generic.List<UPWObject> GetAllObjects()
        {
            var result = new System.Collections.Generic.List<UPWObject>();
            foreach (UPWLayer layer in this.layerList)
            {
                result.AddRange(layer.Objects);
            }
            return result;
        }
        public System.Collections.Generic.IEnumerable<UPWConnection> GetAllConnections()
        {
            var result = new System.Collections.Generic.List<UPWConnection>();
            foreach (UPWLayer layer in this.layerList)
            {
                foreach (UPWObject gra in layer.Objects)
                {
                    result.AddRange(gra.ConnectionList);
                }
            }
            return result;
        }
        public override string ToString()
        {
            return string.Format("{0}", this.id);
        }


        // selection methods
        public void SelectObjects(System.Collections.Specialized.StringCollection ids)
        {
            foreach (UPWLayer physLayer in this.Layers)
            {
                // Every object is assigned, so any earlier selection is replaced;
                // StringCollection.IndexOf matches exact case, unlike GetObject.
                foreach (UPWObject obj in physLayer.Objects)
                    obj.Selected = (ids.IndexOf(obj.ID) > -1);
            }
        }

        public void ClearSelection()
        {
            foreach (UPWLayer physLayer in this.Layers)
            {
                foreach (UPWObject obj in physLayer.Objects)
                    obj.Selected = false;
            }
        }
    }
}
