/*
 * Contract for resolving a CAD entity's label data: its object type, its formatted label text, the
 * variables it offers, and whether it is labeled automatically.
 */
using System.Collections.Generic;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Util.BusinessEvents;
using Teigha.Geometry;


using Talrovel.Util.BusinessRollBack;

namespace Talrovel.Studio.EntityModel.Beschriftung
{
    public interface IBeschriftungsDatenProvider
    {
        string GetBeschriftungsObjectTyp(CadEntity entity);

        string GetBeschriftungsText(CadEntity entity, string csvVariablenNamen, string formatString);

        IEnumerable<BeschriftungsVariable> GetAvailableBeschriftungsMerkmale(CadEntity entity);
        
        bool HatAutoBeschriftung(CadEntity _ZubeschriftendeEntity);

        /// <summary>
        /// Unlike the other members, this takes no entity and lists type names globally.
        /// </summary>
        IEnumerable<string> GetAvailableBeschriftungsObjectTypes();
    }
}
