/*
 * Keeps an IIronMapper and an IDataBlockTypeMapping from its constructor and passes the same two
 * instances, together with a program data path given per call, to each
 * IronPersistenceMerkmaleController that Create returns.
 */
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Persistence
{
    public class IronPersistenceMerkmaleControllerFactory
    {
        private readonly IIronMapper _mapper;
        private readonly IDataBlockTypeMapping _dataBlockTypeMapping;

        public IronPersistenceMerkmaleControllerFactory(IIronMapper mapper, IDataBlockTypeMapping dataBlockTypeMapping)
        {
            _mapper = mapper;
            _dataBlockTypeMapping = dataBlockTypeMapping;
        }

        /// <summary>
        /// Builds a new controller on every call and keeps no reference to it; the path is passed
        /// on unchecked.
        /// </summary>
        public IronPersistenceMerkmaleController Create(string programDataPath)
        {
            return new IronPersistenceMerkmaleController(_mapper, _dataBlockTypeMapping, programDataPath);
        }
    }
}
