/*
 * A serializable collecting flushing path that adds no behaviour and hands the given Fließweg
 * straight to its base.
 */
using System;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
	[Serializable]
	public partial class SammelSpülFließweg : TrinkwasserFließweg, ISammelSpülFließweg
	{
		#region Constructor

		public SammelSpülFließweg(Fließweg fließweg) : base(fließweg)
		{
		}

		#endregion
	}
}
