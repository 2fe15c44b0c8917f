/*
 * Extends the text input dialog so that a null result, or one containing a character forbidden in
 * file names, fails validation of the Result column. Each such check also refreshes the cached
 * OK-button state.
 */
namespace Talrovel.Studio.Engine.ViewModels.StandardDialogs
{
    using System.Text.RegularExpressions;

    public class FileNameInputBoxViewModel : InputBoxViewModel
    {
        public override string this[string columnName]
        {
            get
            {
                string result = base[columnName];

                // Only the Result column runs the file-name check; every other column returns the
                // base message unchanged.
                if (columnName == "Result")
                {
                    this.OkButtonCanExecuteCache = this.OkButtonCanExecute();
                    if (!this.OkButtonCanExecuteCache)
                    {
                        // On failure the generic ValidationResultError replaces any base message.
                        result = this.ValidationResultError;
                    }
                }

                return result;
            }
        }

        protected override bool OkButtonCanExecute()
        {
            // Illegal filename characters:
            // \ / : * ? " < > |
            bool result = this.Result != null && !Regex.Match(this.Result, @"[\\/:*?""<>|]").Success;

            return result;
        }
    }
}
