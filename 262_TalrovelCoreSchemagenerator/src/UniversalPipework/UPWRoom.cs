/*
 * Room record whose ID, name and level name are set once in the constructor. Each room gets its
 * own position list, which callers fill through UpwPositions; the readonly field keeps the list
 * itself fixed.
 */
namespace Talrovel.Core.Schemagenerator.UniversalPipework
{
    public class UPWRoom
    {
        public UPWRoom(string id, string name, string levelName)
        {
            ID = id;
            Name = name;
            LevelName = levelName;
        }

        #region Properties

        public string ID { get; }
        public string Name { get; }
        public string LevelName { get; }

        private readonly UPWPositionList upwPositionList = new UPWPositionList();
        public UPWPositionList UpwPositions => this.upwPositionList;
        #endregion



    }
}
