/*
 * Builds the wizard's closing summary page as a XAML FlowDocument string: the header text, then
 * each enabled page's bold title and summary, then the footer text. Each text goes inside a CDATA
 * section, so characters such as < or & in it are not read as XAML markup.
 */
using System.Linq;
using Talrovel.Ui.Wpf.Graphics;
using Talrovel.Common.WPF.Wizards.Properties;

namespace Talrovel.Common.WPF.Wizards.ViewModels
{
    public class SummaryPageViewModel : WizardPageViewModel
    {
        public SummaryPageViewModel() : base(Resources.Wizard_Zusammenfassung)
        {
            Image = ImageHelper.CreateBitmapImageFromResource(this, "Images/Summary.png");
        }

        public string HeaderText { get; set; }

        public string FooterText { get; set; }

        public string SummaryText
        {
            get
            {
                var result = "<FlowDocument xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">";
                result += $"<Paragraph ><![CDATA[{HeaderText}]]></Paragraph>";

                // Wizard is set by WizardBase when it creates this page. The list includes this
                // summary page itself, but its empty summary means it is skipped below.
                foreach (var page in Wizard.FlatWizardPageViewModelList.Where(p => p.IsEnabled))
                {
                    var summary = page.GetSummaryText();
                    if (string.IsNullOrEmpty(summary))
                        continue;

                    // The empty paragraph after each block leaves a blank line between pages.
                    result +=
                        $"<Paragraph FontWeight=\"Bold\"><![CDATA[{page.Title}]]></Paragraph>" +
                        $"<Paragraph ><![CDATA[{summary}]]></Paragraph>" +
                        "<Paragraph/>";
                }

                result += $"<Paragraph ><![CDATA[{FooterText}]]></Paragraph>";
                result += "</FlowDocument>";
                return result;
            }

        }

        protected internal override string GetSummaryText()
        {
            return string.Empty;
        }

        /// <summary>
        /// Because this always returns true, finishing from the summary page depends only on it
        /// being the last enabled page.
        /// </summary>
        protected internal override bool IsPageValid()
        {
            return true;
        }
    }
}
