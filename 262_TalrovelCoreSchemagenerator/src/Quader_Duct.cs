/*
 * Base for duct sections: it passes its arguments to Quader_Base unchanged and reports '-' from
 * getType.
 */
namespace Talrovel.Core.Schemagenerator
{
    // ------------------------ Basiselement ------------------------
    class Quader_Duct : Quader_Base
    {
        public Quader_Duct(Quader_Base prevQuader, bool bLast) 
            :
            base(prevQuader, bLast)
        {
        }

        public override char getType() { return '-'; }
    };
}
