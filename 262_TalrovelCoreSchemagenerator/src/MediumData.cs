/*
 * Wraps one System.Drawing.Color, set at construction and readable only through Color.
 */
namespace Talrovel.Core.Schemagenerator
{
    public class MediumData
    {
        private System.Drawing.Color m_color;

        public MediumData(System.Drawing.Color color)
        {
            m_color = color;
        }
        public System.Drawing.Color Color
        {
            get { return m_color; }
        }


    }
}
