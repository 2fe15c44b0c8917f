/*
 * Makes a line type the drawing's current line type. A line type that the drawing lacks is made
 * first: the two user line types by their dash patterns, scaled by the drawing scale, every other
 * one loaded from the host's default line type file.
 */
using Talrovel.Core.CadApi.CadFormat;
using Teigha.DatabaseServices;

namespace Talrovel.Core.CadApi.BricsCad
{
    internal partial class BricsCadLineTypeRepository
    {
        private const string UserDashedLineTypeId = "USER_DASHED";
        private const string UserDashDotLineTypeId = "USER_DASHDOT";

        public void ActivateLineType(CadLineType lineType)
        {
            string lineTypeId = lineType.linetypeID;
            if (!ExistsLineType(lineTypeId))
            {
                if (lineTypeId == UserDashedLineTypeId)
                {
                    CreateDashedLineType(lineTypeId);
                }
                else if (lineTypeId == UserDashDotLineTypeId)
                {
                    CreateDashDotLineType(lineTypeId);
                }
                else
                {
                    _document.Database.LoadLineTypeFile(lineTypeId, "default.lin");
                }
            }

            Database database = _document.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                using (LinetypeTable linetypeTable = (LinetypeTable)transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead))
                {
                    database.Celtype = linetypeTable[lineTypeId];
                }
                transaction.Commit();
            }
        }
    }
}
