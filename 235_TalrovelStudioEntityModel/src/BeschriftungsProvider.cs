using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

using Teigha.Geometry;
using Talrovel.Studio.EntityModel.Beschriftung;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Util;
using System.Windows;
using Talrovel.Studio.CadApi;
using System.Diagnostics.Contracts;

namespace Talrovel.Studio.EntityModel
{
    [Serializable()]
    public class BeschriftungsProvider
    {
        private IBeschriftungsDatenProvider _DatenProvider;
        [XmlIgnore]
        [Browsable(false)]
        public IBeschriftungsDatenProvider DatenProvider { get { return _DatenProvider; } set { _DatenProvider = value; } }

        private BeschriftungsSetting _Settings;
        [DisplayName("Einstellungen"), TypeConverter(typeof(ExpandableObjectConverter))]
        public BeschriftungsSetting Settings { get { return _Settings; } set { _Settings = value; } }


        [DisplayName("Objekttyp"), Description("In der Beschriftungsvorlage ist hinterlegt, wie dieser Objekttyp beschriftet wird.")]
        [XmlIgnore]
        public virtual string BeschriftungsTyp { get { return null; } }


        private Beschriften _Beschriften;
        [Description("Gibt an, ob dieses Bauteil beschriftet werden soll. ")]
        public Beschriften Beschriften { get { return _Beschriften; } set { _Beschriften = value; } }

        private CadEntity _BeschriftetEntity;
        [Browsable(false)]
        [XmlIgnore]
        public CadEntity BeschrifteteEntity { get { return _BeschriftetEntity; } set { _BeschriftetEntity = value; } }

        private Vector3d _RelativePosition;
        [XmlIgnore]
        public Vector3d RelativePosition { get { return _RelativePosition; } set { _RelativePosition = value; } }

        [Browsable(false)]
        public double[] RelativePositionAsArray
        {
            get
            {
                return _RelativePosition.ToArray();

            }
            set
            {
                _RelativePosition = new Vector3d(value);
            }
        }

        #region Methods

        /// <summary>
        /// Parst den CSV
        /// CSV-Format {-1}={ }={L=30}={U={0}%%76{1}{2}{3}{6}}={T}={}={}={}={0}={3}={}={}
        /// Das CSV enhält alle Merkmalsvariablen, welche benötigt werden. Unabhängig davon, ob diese gefüllt sind.
        /// Ausgegeben wird der Format-Text, welcher von der StringFormat()-Methode unterstützt wird
        /// {0}%%76%{1}{2}{3}{6}
        /// </summary>
        /// <param name="csvbeschriftungsVariablen"></param>
        /// <returns></returns>
        private string GetFormatString(string csvbeschriftungsVariablen)
        {
            return null;
        }

        /// <summary>
        /// Stellt sicher, dass null und Datum-Felder richtig beschriftet werden.
        /// Verwendet das Csv, welches die korrekte Positionierung der Merkmalstexte vornimmt.
        /// Bei CSV-Positionen, welche keine Merkmalstexte enthalten,
        /// wird einfach der eingetragene Text gedruckt.
        /// </summary>
        /// <param name="merkmale"></param>
        /// <param name="merkmalFormat"></param>
        /// <returns></returns>
        public virtual string GetBeschriftungsText(string merkmale, string merkmalFormat)
        {
           return null;
        }

        /// <summary>
        /// Liefert die BeschriftungsLine zurück. Ist diese null, wird versucht einen Text anzulegen.
        /// </summary>
        virtual public string GetBeschriftungsText(BeschriftungsSetting vorlageSetting)
        {
            return null;
        }

        /// <summary>
        /// Ermittelt alle Beschriftungsmerkmale im Datenprovider und gibt diese zurück.
        /// </summary>
        public IEnumerable<BeschriftungsVariable> GetAvailableBeschriftungsMerkmale()
        {
            return null;
        }

        /// <summary>
        /// Liefert die Mehrfachzeilige Text buildung 
        /// </summary>
        virtual public string GetBeschriftungsText()
        {
            return null;
        }

        /// <summary>
        /// Liefert false zurück, wenn die BeschriftungsProviderKlasse keine Auto-BeschriftungsVorlage erstellt.
        /// Sinnvoll, falls diese Objekte für die Create-methode der BeschriftungsAuswahl verwendet werden.
        /// </summary>
        /// <returns></returns>
        virtual public bool HatAutoBeschriftung()
        {
            return true;
        }

        public void ResetToDefault()
        {
        }

        public override string ToString()
        {
            return BeschriftungsTyp ?? base.ToString();
        }
        #endregion
    }
}
