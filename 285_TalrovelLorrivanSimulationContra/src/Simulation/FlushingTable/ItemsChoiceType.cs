namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable {
	
	
	/// <remarks/>
	public enum ItemsChoiceType {
		
		/// <remarks/>
		Sequence,
		
		/// <remarks/>
		StagnationTime,
	}
}
