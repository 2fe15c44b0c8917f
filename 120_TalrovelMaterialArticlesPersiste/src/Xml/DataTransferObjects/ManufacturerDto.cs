/*
 * Carries manufacturer data between the Manufacturer model and the JSON that
 * XmlManufacturerSerializer turns into XML. The lowercase property names become the element names
 * in manufacturer.xml. Create flattens the website and last-change values into strings, and
 * ToManufacturer parses them back and adds the logo path, which is not stored in the file.
 */
using System;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Utils;
using Newtonsoft.Json;

namespace Talrovel.Material.Articles.Persistence.Xml.DataTransferObjects
{
    internal class ManufacturerDto
    {
        /// <summary>
        /// Json.NET builds this read-only type through this constructor by matching each JSON
        /// property to the parameter with the same name, so renaming either side breaks reading
        /// existing files.
        /// </summary>
        public ManufacturerDto(string id, string description, string website,
            string address, string telephone, string fax, string email, 
            string lastChange, 
            string baufragenId,
            string baufragenIconColor)
        {
            this.id = id;
            this.description = description;
            this.website = website;
            this.address = address;
            this.telephone = telephone;
            this.fax = fax;
            this.email = email;
            this.lastChange = lastChange;
            this.baufragenId = baufragenId;
            this.baufragenIconColor = baufragenIconColor;
        }
        
        public string id { get; }
        public string description { get; }
        public string website { get; }
        public string address { get; }
        public string telephone { get; }
        public string fax { get;  }
        public string email { get; }
        public string lastChange { get;  }
        public string baufragenId { get; }
        public string baufragenIconColor { get; }

        public static ManufacturerDto Create(Manufacturer m)
        {
            return new ManufacturerDto(
                m.Id, 
                m.Name, 
                m.Website?.OriginalString ?? "", 
                m.Address, 
                m.Telephone, 
                m.Fax, 
                m.EMail,
                m.LastChange?.ToString("yyyyMMdd") ?? "",
                m.BaufragenId,
                m.BaufragenIconColor);
        }

        public Manufacturer ToManufacturer(string logoFilename)
        {
            return new Manufacturer(id, description, TryCreateUri(website), address, telephone, fax, email,
                 DateTimeUtils.TryParse(lastChange), logoFilename, baufragenId, baufragenIconColor);
        }

        /// <summary>
        /// A value that is not an absolute URI, such as a host name without a scheme, also fails to
        /// parse and becomes null instead of failing the whole read.
        /// </summary>
        private static Uri TryCreateUri(string s)
        {
            try
            {
                return new Uri(s);
            }
            catch (UriFormatException)
            {
                return null;
            }
        }
    }
}
