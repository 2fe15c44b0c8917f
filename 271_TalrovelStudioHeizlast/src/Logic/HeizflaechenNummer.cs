using System;
using System.Runtime.CompilerServices;
using Talrovel.Studio.Heizlast.Entities.AutoCAD;
using Talrovel.Studio.Heizlast.Util;
using Talrovel.Studio.Heizlast.Util.Raumdatenbuch;
using Talrovel.Studio.Haustechnik.Rohrnetz.Aspects;
using Talrovel.Studio.Haustechnik.Logic;

namespace Talrovel.Studio.Heizlast.Logic
{
	/// <summary>
	/// Die klasse dient nur dazu, hauptsächlich und nur der Identifikation der CAD-Objekte innerhalb der
	/// Raumdateibank. 
	/// </summary>
    [Serializable]
	public class HeizflaechenNummer : RaumbuchNummer
	{
        //zusätzlich zur raumbuch nummer wird eine document guid gebraucht, da der gleiche raum auch in anderen files gleich benannt
        //sein kann. auserdem ein index, da es mehrere verschiedene Elemente in einem raum in einem CAD-Dokument gibt.
        
        
        private int _HeizflaechenIndex;
        public int HeizflaechenIndex
        {
            get { return _HeizflaechenIndex; }
            set { _HeizflaechenIndex = value; }
        }

        private Guid _RootDocument;
        public Guid RootDocument
        {
            get { return _RootDocument; }
            set { _RootDocument = value; }
        }

        public HeizflaechenNummer() { }
        public HeizflaechenNummer(string heizflaechenNummer) : base(heizflaechenNummer) { }
        
        public HeizflaechenNummer (Guid rootDocument, string einheit, string etage, string raumnummer, int heizflaechenIndex) 
            : base(einheit, etage, raumnummer)
        {
            HeizflaechenIndex = heizflaechenIndex;
            RootDocument = rootDocument;
        }

        public override string ToString()
        {
            return String.Format("{0} {1} {2}", base.ToString(), HeizflaechenIndex, RootDocument);
        }
	}
}
