/*
 * A CalHydra network file (.chp): the network as Upw XML together with its floor planes and, where
 * given, the parameter list of its components.
 *   <CalHydraPipework>
 *     <Planes><Plane Name="EG" Elevation="0" /></Planes>
 *     <Upw>...Upw XML...</Upw>
 *     <Parameter>...parameter list XML...</Parameter>
 *   </CalHydraPipework>
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Talrovel.Api.ComponentParameter;
using Talrovel.Api.ComponentParameter.Persistence;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Persistence;
using Talrovel.Core.Calculation.Document.Persistence;

namespace CalHydra.Projekt
{
    public class CalHydraPipework
    {
        public UpwDocument UpwDocument { get; private set; }

        public IEnumerable<Plane> Planes { get; private set; }

        public ParameterList ParameterList { get; private set; }

        public static CalHydraPipework FromFile(string fileName)
        {
            var root = XDocument.Load(fileName).Root;
            var parameter = root.Element("Parameter")?.Elements().FirstOrDefault();
            return new CalHydraPipework
            {
                UpwDocument = UpwXmlSerializer.LoadUpwFromXml(root.Element("Upw").Elements().First().ToString()),
                Planes = root.Element("Planes")?.Elements("Plane").Select(p => new Plane((string)p.Attribute("Name"), double.Parse((string)p.Attribute("Elevation"), CultureInfo.InvariantCulture))).ToArray() ?? new Plane[0],
                ParameterList = parameter == null ? null : new ComponentParameterSerializer().LoadFromXml(parameter.ToString())
            };
        }
    }
}
