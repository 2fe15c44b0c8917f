/*
 * Variant of MitDoppeldosenAnbindenStrategie whose CanConnect picks a medium from the pipe layer
 * and requires the component to report a wall fitting. That medium then selects the symbol id,
 * adds a 180° turn for PWH and sets the minimum distance.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    class MitThermotrennerAnbindenStrategie : MitDoppeldosenAnbindenStrategie
    {
        /// <summary>
        /// Set only by CanConnect, so CanConnect must run on the same instance before the other
        /// overrides read it; until then it stays null.
        /// </summary>
        private string _mediumId;

        public MitThermotrennerAnbindenStrategie() : base("Thermotrenner durchschleifen", 0.05, "THERMOTRENNER") { }

        protected override string GetAnbindeSymbolId()
        {
            // Appends the medium to the base id, for example "_PWH" for a pipe on the DEND_TWW
            // layer.
            return string.Format("{0}_{1}", AnbindungsSymbolId, _mediumId);
        }

        protected override double GetRotation(Vector3d verbindungsLeitung)
        {
            double rv = base.GetRotation(verbindungsLeitung);
            if (_mediumId == "PWH")
            {
                rv += 180;
            }

            return rv;
        }

        /// <summary>
        /// PWH uses a fixed 0.10. PWC, or no medium yet, falls back to VertikalerAbstand.
        /// </summary>
        public override double MindestAbstandFürDurchschleifen
        {
            get
            {
                if (_mediumId == "PWH")
                {
                    return 0.10;
                }
                
                return VertikalerAbstand;
            }
        }

        public override bool CanConnect(CadEntityConnection anzubindenderAnschluss, RohrsegmentEntity anzubindendesRohr, IComponentRepository bauteilRepository)
        {
            var verteilerMedium = anzubindendesRohr.GetCadObject().LayerID;
            switch (verteilerMedium)
            {
                case "DEND_TW":
                    _mediumId = "PWC";
                    break;
                case "DEND_TWW":
                    _mediumId = "PWH";
                    break;
                default:
                    // Pipes on any other layer cannot be connected, and _mediumId is left as it
                    // was.
                    return false;
            }

            // nur, wenn wandarmatur vorhanden sein muss
            var thermotrennerId = new ComponentId(anzubindenderAnschluss.ParentEntity.SymbolId);
            var hygSystem = bauteilRepository.GetComponent(thermotrennerId);
            string wandarmaturVorhanden = hygSystem.ComponentData.GetPropertyValue("HatWandarmatur");
            // A missing property or the exact text "False" rejects the connection. Any other
            // value, such as "True", allows it, and the medium set above is kept either way.
            if (wandarmaturVorhanden == null || wandarmaturVorhanden == "False")
            {
                return false;
            }

            return true;
        }
    }
}
