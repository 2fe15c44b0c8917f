/*
 * Pairs an external reference file name, fixed at construction, with a block name that can be
 * changed later.
 */
namespace Talrovel.Core.CadApi {
    public class CadXRef {
        public CadXRef(string fileName, string blockName) {
            this.FileName = fileName;
            this.BlockName = blockName;
        }

        public string FileName { get; }
        public string BlockName { get; set; }
    }
}
