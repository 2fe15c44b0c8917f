/*
 * Describes the built-in VectorDraw CAD version named "LorviRen": IsInstalled always reports true,
 * and CreateAndStartApplication builds a VectorDrawApplication for this version.
 */
using Talrovel.Common.Graphics;
using Talrovel.Studio.CadApi.Configuration;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;

namespace Talrovel.Studio.CadApi.VectorDrawProvider
{
    public class VectorDrawVersion : CadVersion
    {
        public VectorDrawVersion()
        {
            Name = "LorviRen";
            DisplayName = "LorviRen";
            Image = new LazyLoadedImage(this, "Images/drawing_16.png");
        }

        public override bool IsInstalled()
        {
            return true;
        }

        public override ICadApplication CreateAndStartApplication(string fileName)
        {
            var application = new VectorDrawApplication(this);
            // Start is called here, so callers always receive an already running application.
            application.Start();
            return application;
        }
    }
}
