/*
 * Lists the three selection modes Component, Section and Flowpath.
 */
namespace Talrovel.Core.Dpni.Contracts.Ui
{
	public enum DpniSelectionMode
	{
		Component,
		Section,
		Flowpath
	}
}
