/*
 * Extends the text primitive with a tag string and a data-source handle and property name, each
 * kept as a plain get/set pair. It also has a public TagUpdater delegate that callers can assign.
 */
using System;
using Teigha.Geometry;
using Talrovel.Studio.CadApi.DocumentHandling;
using Teigha.DatabaseServices;

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{    
    public class CadAttribute : CadText
    {
        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Attribute;

        private string tagText;
        private string datasourceHandle;
        private string datasourceProperty;
        /// <summary>
        /// Takes a CadDocument and a string and returns a string. Because it is a public field, any
        /// caller can replace or clear it.
        /// </summary>
        public Func<CadDocument, string, string> TagUpdater;

        public CadAttribute() { }

        public CadAttribute(string tagtext, string valuetext, Point3d position, double height = 0.175)
        {
        }

        public string TagText
        {
            get { return this.tagText; }
            set { this.tagText = value; }
        }

        public string DatasourceHandle
        {
            get { return this.datasourceHandle; }
            set { this.datasourceHandle = value; }
        }

        public string DatasourceProperty
        {
            get { return this.datasourceProperty; }
            set { this.datasourceProperty = value; }
        }

        public void UpdateTagText()
        {
        }
    }
}
