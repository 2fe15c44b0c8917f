using Talrovel.Studio.CadApi.Repositories;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Talrovel.Studio.CadApi.VectorDrawProvider.VectorDrawCore;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling
{
    internal class VectorDrawLineTypeRepository : LineTypeRepository
    {
        public VectorDrawDocument Document => (VectorDrawDocument)base.Document;

        /// <summary>
        /// Aktiviert den übergebenen LineType
        /// </summary>
        /// <param name="lineType">Zu aktivierender LineType</param>
        public override void ActivateLineType(CadLineType lineType)
        {
            vdLineType vectorDrawLineType = Document.VectorDrawDocument.LineTypes.FindName(lineType.LineTypeID);
            
            if (vectorDrawLineType != null)
            {
                Document.VectorDrawDocument.ActiveLineType = vectorDrawLineType;
            }
        }

        /// <summary>
        /// Überprüft, ob der übergebene LineType bereits existiert.
        /// </summary>
        /// <param name="lineType">LineType der geprüft werden soll</param>
        /// <returns></returns>
        public override bool ExistsLineType(CadLineType lineType)
        {               
            return ExistsLineType(lineType.LineTypeID);         
        }

        /// <summary>
        /// Überprüft, ob der durch den <paramref name="lineTypeID"/> übergebene LineType bereits existiert.
        /// </summary>
        /// <param name="lineTypeID">ID des LineTypes, der geprüft werden soll</param>
        /// <returns></returns>
        public override bool ExistsLineType(string lineTypeID)
        {
            if (Document.VectorDrawDocument.LineTypes.FindName(lineTypeID) != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Erzeugt für Dashed und DashDot eigene LineTypes
        /// 
        /// Zusätzliche Linientypes verändern die Farbe von dem Current LineType
        /// Daher wird das z.Zt auch nicht mehr verwendet
        /// </summary>
        public override void CreateDefaultLineTypes()
        {
        }

        /// <summary>
        /// Erstellt den LineType Dashed
        /// </summary>
        /// <param name="lineTypeID">ID des LineTypes, der erzeugt werden soll</param>
        private void CreateDashedLineType(string lineTypeID)
        {
            vdLineType vectorDrawLineType = new vdLineType();

            vectorDrawLineType.SetUnRegisterDocument(Document.VectorDrawDocument);
            vectorDrawLineType.setDocumentDefaults();
            vectorDrawLineType.Name = lineTypeID;
            vectorDrawLineType.Segments.AddItem(new vdLinetypeSegment { DashLength = .25 });
            vectorDrawLineType.Segments.AddItem(new vdLinetypeSegment { DashLength = -.125 });

            Document.VectorDrawDocument.LineTypes.AddItem(vectorDrawLineType);
        }

        /// <summary>
        /// Erzeugt den LieType DashDot
        /// </summary>
        /// <param name="lineTypeID">ID des LineTypes, der erzeugt werden soll</param>
        private void CreateDashDotLineType(string lineTypeID)
        {
            vdLineType vectorDrawLineType = new vdLineType();

            vectorDrawLineType.SetUnRegisterDocument(Document.VectorDrawDocument);
            vectorDrawLineType.setDocumentDefaults();
            vectorDrawLineType.Name = lineTypeID;
            vectorDrawLineType.Segments.AddItem(new vdLinetypeSegment { DashLength = .25 });
            vectorDrawLineType.Segments.AddItem(new vdLinetypeSegment { DashLength = -.125 });
            vectorDrawLineType.Segments.AddItem(new vdLinetypeSegment { DashLength = 0 });
            vectorDrawLineType.Segments.AddItem(new vdLinetypeSegment { DashLength = -.125 });

            Document.VectorDrawDocument.LineTypes.AddItem(vectorDrawLineType);
        }
    }
}
