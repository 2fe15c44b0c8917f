/*
 * Base for strategies that assemble a Quader_Strand_TW_Ex held in Qs. Subclasses supply the
 * minimum-width setup and the storey-line assembly. The base collects Abwicklung objects and, in
 * Assemble, either only sets minimum widths or assembles the lines and then each collected
 * Abwicklung in the order it was added.
 */
using System.Collections.Generic;
using Talrovel.Core.Schemagenerator;
using Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien;

namespace Talrovel.Core.Schemagenerator.QuaderStrandTW
{
    public abstract class QuaderStrandAnbindungsStrategie
    {
        protected Quader_Strand_TW_Ex Qs;
        private readonly List<Abwicklung> _abwicklungen;

        protected QuaderStrandAnbindungsStrategie(Quader_Strand_TW_Ex qs)
        {
            Qs = qs;
            _abwicklungen = new List<Abwicklung>();
        }

        public void AddAbwicklung(Abwicklung abwicklung)
        {
            _abwicklungen.Add(abwicklung);
        }

        public void Assemble()
        {
            // When this flag is set, the method returns right after the minimum widths, so no
            // lines or Abwicklung are assembled.
            if (Qs.m_bOnlyInitQuaderWidthMinWhileAssemble)
            {
                SetQuderMinWidths();
                return;
            }
            AssembleGeschossLinien();

            foreach (Abwicklung ab in _abwicklungen)
            {
                ab.AssembleMedium(Qs);
            }
        }

        protected abstract void SetQuderMinWidths();
        protected abstract void AssembleGeschossLinien();
    }
}
