/*
 * Event data that pairs the ProjectState before and after a change; both are fixed when
 * constructed.
 */
namespace Talrovel.Core.Dpni.Contracts
{
	public class ProjectStateChangedEventArgs
	{
		public ProjectState OldState { get; }

		public ProjectState NewState { get; }

		public ProjectStateChangedEventArgs(ProjectState oldState, ProjectState newState)
		{
			OldState = oldState;
			NewState = newState;
		}
	}
}
