using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Properties;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// Typ 10900 Das Attribut kann dann rausgenommen werden, wenn es nur noch einen gibt.
    /// </summary>
    [Serializable]
    [BauteilLibrary.Attributes.BauteilRegistration]
    [ComponentKind(componentTrade.Trinkwasser, componentKind.PipeSegment)]
    [ComponentKind(componentTrade.Heizung, componentKind.PipeSegment)]
    [ComponentKind(componentTrade.Abwasser, componentKind.PipeSegment)]
    public class PipeSegment : BauteilMitZweiAnschlüssen, IMediumBauteil
    {
        /// <summary>
        /// Backing field; reading Medium does not look at the connections.
        /// </summary>
        Medium _medium;

        [System.ComponentModel.ReadOnly(true)]
        public virtual Medium Medium
        {
            get => _medium;
            // Setting the medium writes it to both connections first and then stores it, so all
            // three stay equal.
            set => Anschlüsse[0].Medium = Anschlüsse[1].Medium = _medium = value;
        }

        public override string[] TypNamen => new[]
        {
            Resources.BauteilTyp_Rohr
        };

        /// <summary>
        /// Unity uses this constructor; it supplies two connected hydraulic connections.
        /// </summary>
        [Microsoft.Practices.Unity.InjectionConstructor]
        public PipeSegment()
            : this(new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>())
        { }

        /// <summary>
        /// Adapters are turned off for every pipe, whatever collection is passed.
        /// </summary>
        public PipeSegment(AnschlussCollection anschlüsse)
        {
            Anschlüsse = anschlüsse;

            // ReSharper disable once PossiblyMistakenUseOfParamsMethod
            Anschlüsse.SetCanHaveAdapters(false);
        }

        /// <summary>
        /// Vertical: both positions known, X and Y each differ by under 0.01 and Z by at least
        /// 0.01.
        /// </summary>
        public bool IsVertical
        {
            get
            {
                return ((this.Anschluss1.Node?.Position != null) && (Anschluss2.Node?.Position != null))
                    && (Math.Abs(this.Anschluss1.Node.Position.Value.X - this.Anschluss2.Node.Position.Value.X) < 0.01)
                    && (Math.Abs(this.Anschluss1.Node.Position.Value.Y - this.Anschluss2.Node.Position.Value.Y) < 0.01)
                    && (Math.Abs(this.Anschluss1.Node.Position.Value.Z - this.Anschluss2.Node.Position.Value.Z) >= 0.01);
            }
        }

        /// <summary>
        /// Horizontal: both positions known, Z differs by under 0.01 and X or Y by at least 0.01; a
        /// zero-length pipe is neither.
        /// </summary>
        public bool IsHorizontal
        {
            get
            {
                return ((this.Anschluss1.Node?.Position != null) && (Anschluss2.Node?.Position != null))
                    && (Math.Abs(this.Anschluss1.Node.Position.Value.Z - this.Anschluss2.Node.Position.Value.Z) < 0.01)
                    && ((Math.Abs(this.Anschluss1.Node.Position.Value.X - this.Anschluss2.Node.Position.Value.X) >= 0.01)
                    || (Math.Abs(this.Anschluss1.Node.Position.Value.Y - this.Anschluss2.Node.Position.Value.Y) >= 0.01));
            }
        }

        /// <summary>
        /// An empty stored name falls back to the pipe type name.
        /// </summary>
        public override string DisplayName
        {
            // Der getter ist erforderlich. Sonst funktioniert keine Serialisierung von Rohrnetz.cs
            // Im Rohrnetz muss das Bauteil in der Liste der Bauteile enthalten sein. Allerdings wird das Bauteil von der
            // Serialisierung ignoriert. Das DisplayName vom Bauteil wird aber beim Deserialisieren ausgelesen, wodurch
            // dieser getter nötig ist, damit die Deserialisierung der Rohrnetz.cs funktioniert.
            get => string.IsNullOrEmpty(base.DisplayName) ? Resources.BauteilTyp_Rohr : base.DisplayName; 
            set => base.DisplayName = value; }
    }
}
