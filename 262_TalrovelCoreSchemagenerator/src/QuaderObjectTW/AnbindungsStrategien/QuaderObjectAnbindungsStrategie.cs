/*
 * Defines the fixed assembly order that each concrete connection strategy fills in for a
 * Quader_Object_TW_Ex. The constructor stores the object. Assemble then either only sets the
 * minimum widths, or runs the floor lines, the edge connections and then the Pwc, Pwh and Pwhc
 * parts in that order. The eight protected edge interface fields are shared across these steps:
 * the edge step fills them and the later steps read them.
 */
namespace Talrovel.Core.Schemagenerator.QuaderObjectTW.AnbindungsStrategien
{
    public abstract class QuaderObjectAnbindungsStrategie
    {
        protected Quader_Object_TW_Ex Qo;

        protected Q_RasterObj_Interface RandLinksPwc;

        protected Q_RasterObj_Interface RandLinksPwh;

        protected Q_RasterObj_Interface RandLinksRingPwc;

        protected Q_RasterObj_Interface RandLinksRingPwh;

        protected Q_RasterObj_Interface RandRechtsPwc;

        protected Q_RasterObj_Interface RandRechtsPwh;

        protected Q_RasterObj_Interface RandRechtsRingPwc;

        protected Q_RasterObj_Interface RandRechtsRingPwh;

        protected QuaderObjectAnbindungsStrategie(Quader_Object_TW_Ex qo)
        {
            Qo = qo;
        }

        /// <summary>
        /// When m_bOnlyInitQuaderWidthMinWhileAssemble is set, the early return skips every later
        /// step, so no floor line, edge or pipe is placed.
        /// </summary>
        public void Assemble()
        {
            if (Qo.m_bOnlyInitQuaderWidthMinWhileAssemble)
            {
                SetQuderMinWidths();
                return;
            }

            AssembleGeschossLinien();
            SetzeRandVerbindungen();

            AssemblePwc();
            AssemblePwh();
            AssemblePwhc();
        }

        protected abstract void SetQuderMinWidths();

        protected abstract void AssembleGeschossLinien();

        protected abstract void SetzeRandVerbindungen();

        protected abstract void AssemblePwc();

        protected abstract void AssemblePwh();

        protected abstract void AssemblePwhc();

        protected void Swap<T>(ref T q1, ref T q2)
        {
            T temp = q1;
            q1 = q2;
            q2 = temp;
        }
    }
}
