/*
 * Keeps the text typed into an input dialog and resets it to null when the dialog is canceled.
 */
namespace Talrovel.Studio.Engine.ViewModels.StandardDialogs
{
    public class InputBoxViewModel : DialogViewModel
    {
        private string _Result;

        public string Result
        {
            get
            {
                return this._Result;
            }

            set
            {
                this.SetField(ref this._Result, value, () => this.Result);
            }
        }

        protected override void CancelButtonClick()
        {
            this.Result = null;
        }
    }
}
