/*
 * A NumericUpDown whose Text accepts either a comma or a point as the decimal mark. Both are
 * rewritten to the current culture's currency decimal separator on read and on write; otherwise it
 * behaves like the base control.
 */
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Globalization;

namespace Talrovel.Core.Schemagenerator
{
    public class MyNumericUpDown : NumericUpDown
    {
        /// <summary>
        /// Matches every comma and every point, so each one in the text is replaced, not only the
        /// first.
        /// </summary>
        Regex regKommaPoint = new Regex("[,.]", RegexOptions.Compiled);
        /// <summary>
        /// Read once when the control is created, so a later culture change does not affect this
        /// instance.
        /// </summary>
        string sep = NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator;

        public MyNumericUpDown()
        {
            
            InitializeComponent();
        }

       
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public override string Text
        {
            get
            {
                // Example under a culture whose separator is a comma: base text 2.5 is returned as
                // 2,5.
                return regKommaPoint.Replace(base.Text, sep);
            }
            set
            {
                base.Text = regKommaPoint.Replace(value, sep);
            }
        }

        #region Auto-generated dispose code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        private System.ComponentModel.IContainer components;
        #region Windows-Designercode
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
