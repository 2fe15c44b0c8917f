/*
 * Checks a beta registration kept in the current user's registry hive. The stored install value,
 * or today's short date if it is missing, is hashed with MD5 and compared with the stored
 * registration value. On a mismatch a message box shows the install value, and the registration
 * value is written back as it was read. GetMD5Hash supplies the string used for the comparison.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Talrovel.Studio.Engine
{
    public class BetaRegistration
    {
        private const string RegistrationKey = @"\Software\Talrovel\Studio\BetaValue";
        private const string InstallKey = @"\Software\Talrovel\Studio\BetaKey";
        private const string InstallDate = @"\Software\Talrovel\Studio\BetaDate";

        public void CheckRegistration( )
        {
            // GetValue with a default returns today's date text when no install value exists, so a
            // first run hashes the current date.
            string installKey =
                Microsoft.Win32.Registry.CurrentUser
                    .GetValue( InstallKey, DateTime.Today.ToShortDateString() ).ToString();
            string registeredKey =
                Microsoft.Win32.Registry.CurrentUser.GetValue( RegistrationKey ).ToString();

            // The hash is upper-case hex with hyphens, so the stored registration value only
            // matches if it uses that same form.
            string hash = GetMD5Hash( installKey );

            if( hash != registeredKey )
            {
                MessageBox.Show( "Registrierungsschlüssel eingeben"+installKey );
                Microsoft.Win32.Registry.CurrentUser.SetValue( RegistrationKey, registeredKey );
            }

            // Close releases the resources held by the Process object; the running process itself
            // continues.
            Process.GetCurrentProcess( ).Close( );
        }

        public static string GetMD5Hash(String TextToHash)
        {
            //Sanity check
            if ((TextToHash == null) || (TextToHash.Length == 0))
            {
                // Null or empty input gives an empty string rather than the hash of zero bytes.
                return String.Empty;
            }
    
            //Make My Hash Provider
            MD5 Hasher = new MD5CryptoServiceProvider();
    
            // declare objects
            Byte[] Hash;
            byte[] Text;
    
            // set object
            Text = Encoding.Default.GetBytes( TextToHash );
            // Encoding.Default makes the bytes, and so the hash, depend on the machine's default
            // code page for non-ASCII text.
            Hash = Hasher.ComputeHash( Text );
    
            // return Result
            return BitConverter.ToString( Hash );
        }
    }
}
