namespace Talrovel.Dpni.BricsCad.BricsCadTools
{
    using Bricscad.ApplicationServices;

    using Teigha.DatabaseServices;

    public static class DrawingModificationTools
    {
       public static void SetToModified(Document document)
        {
            var doc = document ?? Application.DocumentManager.MdiActiveDocument;
            if (doc == null) return;

            Database db = doc.Database;

            using (var trans = db.TransactionManager.StartTransaction())
            {
                var dbDictionary = (DBDictionary) trans.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForRead);

                var entry = dbDictionary.Contains("dbmodfake") ? dbDictionary.GetAt("dbmodfake") : ObjectId.Null;

                // The marker value is toggled on each call: it becomes true if dbmodfake
                // doesn't exist or doesn't hold true, otherwise it becomes false.
                var modFakeState = true;

                // if "dbmodfake" entry already exists in the dictionary and holds true
                if (!entry.IsNull && (((Xrecord)trans.GetObject(entry, OpenMode.ForRead)).Data.AsArray()[0].Value as bool?).GetValueOrDefault())
                {
                    modFakeState = false;
                }

                // create the revision marker Xrecord object
                var modFake = new Xrecord {
                    Data = new ResultBuffer(
                    new TypedValue((int)DxfCode.Bool, modFakeState))
                };


                // add the dbmodfake xrecord to the dictionary
                dbDictionary.UpgradeOpen();
                dbDictionary.SetAt("dbmodfake",
                                    modFake);

                trans.AddNewlyCreatedDBObject(modFake, true);
                trans.Commit();
            }
        }

    }
}
