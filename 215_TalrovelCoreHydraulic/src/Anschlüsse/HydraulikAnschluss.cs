/*
 * Serializable hydraulic connection whose only behaviour of its own is starting with an
 * unspecified medium; everything else comes from Anschluss.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Anschlüsse
{    
    [Serializable]    
    public class HydraulikAnschluss : Anschluss
    {
        public HydraulikAnschluss()
        {     
            Medium = Medium.Unspecified;
        }                       
    }
}
