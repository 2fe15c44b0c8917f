/*
 * Passes the host's extension load and unload calls on to a single TalrovelBricsCadExtension that
 * is created on first use.
 */
namespace Talrovel.Dpni.BricsCadLoader
{
    public class Bootstrapper : Teigha.Runtime.IExtensionApplication
    {
        Talrovel.Dpni.BricsCad.TalrovelBricsCadExtension _talrovelBricsCadExtension;
        /// <summary>
        /// The instance is built on first access and then reused, so Terminate reaches the same
        /// object that Initialize set up.
        /// </summary>
        Talrovel.Dpni.BricsCad.TalrovelBricsCadExtension TalrovelBricsCadExtension
        {
            get
            {
                if (this._talrovelBricsCadExtension is null)
                    this._talrovelBricsCadExtension = new Talrovel.Dpni.BricsCad.TalrovelBricsCadExtension();
                return this._talrovelBricsCadExtension;
            }
        }

        public void Initialize()
        {
            TalrovelBricsCadExtension.Initialize();
        }

        public void Terminate()
        {
            TalrovelBricsCadExtension.Terminate();
        }
    }
}
