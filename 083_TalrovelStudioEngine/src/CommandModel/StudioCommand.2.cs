/*
 * Abstract base for studio commands: it holds arguments, target, document and injected services,
 * and runs a command as a chain of tasks. Execute calls StartInputAndExecuteTasks, which starts
 * GetUserInputTask through Task.Factory and OnStartingCommand on the UI-thread scheduler. Once
 * input finishes without a fault, ExecuteNonInteractiveTask follows, and WaitSemaphore is set
 * whatever the outcome. Faults go to HandleException, which logs them, shows the message in the
 * status bar and calls TerminateCommand. GetCommandRegistration finds the command's entry in
 * CommandRegistry, and ToCommandString turns that entry's name and the arguments into one line of
 * text.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.ComponentModel;
using Talrovel.Studio.Engine.Commands;
using Talrovel.Studio.Engine.Services.Service.Interface;
using Talrovel.Studio.Engine.UI.Controls.DocumentClasses;
using Talrovel.Studio.Engine.UI.Controls.Model;
using Talrovel.Studio.Engine.ViewModels;
using Talrovel.Studio.Engine.Documents;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Services;
using Microsoft.Practices.Unity;
using Talrovel.Studio.Engine.Services.Logging;
using Talrovel.Studio.Engine.UI.Controls.CommandControls;
using Talrovel.Studio.Engine.UI.Controls.Workflow;
using ValidationError = Talrovel.Studio.Engine.UI.Controls.CommandControls.ValidationError;
using Visibility = System.Windows.Visibility;
using Talrovel.Studio.Engine.Services.Service.Base;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Services.UserInterface;
using Talrovel.Util.Commands;
using System.Threading.Tasks.Schedulers;
using System.Collections.Generic;


namespace Talrovel.Studio.Engine.CommandModel
{
	public abstract class StudioCommand : Command, INotifyPropertyChanged
	{
		#region Fields

		/// <summary>
		/// The scheduler is captured on the first read of UiThreadScheduler, from whatever thread
		/// makes that read; FromCurrentSynchronizationContext throws InvalidOperationException if
		/// that thread has no SynchronizationContext.
		/// </summary>
		private static readonly Lazy<TaskScheduler> _UiThreadScheduler = new Lazy<TaskScheduler>(TaskScheduler.FromCurrentSynchronizationContext);
		private static readonly TaskScheduler _StaTaskScheduler = new StaTaskScheduler(1);

		#endregion Fields

		#region Properties

		public event PropertyChangedEventHandler PropertyChanged;

		public CommandInterpreter CommandInterpreter { get; }
		public static TaskScheduler UiThreadScheduler { get { return _UiThreadScheduler.Value; } }

		/// <summary>
		/// Defaults to true; only subclasses can change it, through the protected setter.
		/// </summary>
		public bool PreventsProjectClosing { get; protected set; } = true;


		public bool Canceled { get; protected set; }
		public string[] CommandArgs { get; protected internal set; }
		public string CommandLine { get; }
		public virtual object CommandOptions { get; set; }
		/// <summary>
		/// Computed on every read, so each access repeats the registry lookup and can throw when no
		/// registration matches.
		/// </summary>
		public CommandRegistrationAttribute CommandRegistration { get { return GetCommandRegistration(); } }
		public object CommandTarget { get; set; }
		public IDocument Document { get; set; }
		public HelpContentProvider HelpContentProvider { get; private set; }
		public virtual string HelpFile { get; }
		public override ImageSource Image { get; set; }
		public bool? IsExecutedAsync { get; set; }

		public bool? IsGetUserInputAsync { get; set; }
		public bool IsStartedViaCommandInterpreter { get; set; }
		[Dependency]
		public ILog Log { get; set; }
		[Dependency]
		public IProgressIndicator ProgressIndicator { get; set; }

		[Dependency]
		public IStatusBar StatusBar { get; set; }
		public bool ShowProgressIndicator { get; set; }
		protected internal virtual StudioDialogFactory StudioDialogs { get { return null; } }
		public Action TerminationAction { get; set; }
		public string TerminationMessage { get; set; }
		[Dependency]
		public IUiServices UiServices { get; set; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// Copies the current arguments into a list, appends the new one and replaces the array:
		/// ["a"] plus "b" gives a new array ["a","b"], and a null CommandArgs plus "b" gives ["b"].
		/// Code still holding the old array does not see the addition.
		/// </summary>
		public void AddToCommandArgs(string newArg)
		{
			var ar = new List<string>();
			if (CommandArgs != null)
   			ar.AddRange(CommandArgs);
			ar.Add(newArg);
			CommandArgs = ar.ToArray();
		}

		public override bool CanExecute(object parameter)
		{
			return true;
		}

		public override void Execute(object parameter)
		{
			StartInputAndExecuteTasks();
		}

		/// <summary>
		/// Indexes CommandArgs directly: an index past the end throws IndexOutOfRangeException, and
		/// a null CommandArgs throws NullReferenceException.
		/// </summary>
		public string GetCommandArgs(int index, string inputboxPrompt = null, string defaultText = null)
		{
			return CommandArgs[index];
		}

		/// <summary>
		/// Hook for subclasses; setting cancel to true makes GetUserInputTask set Canceled, release
		/// WaitSemaphore and call TerminateCommand.
		/// </summary>
		public virtual void GetUserInput(ref bool cancel)
		{
		}

		public void HideProgressIndicator()
		{
			ProgressIndicator.HideProgressBar();
		}


		public virtual void OnStartingCommand() { }

		public virtual void OnTerminatingCommand() { }

		public virtual void SaveAsRecordedMacro()
		{
			Log.Debug("Save As Recorded Macro");
		}

		/// <summary>
		/// Example: a command named "Foo" with arguments ["x","y"] yields "Foo x y " followed by
		/// Environment.NewLine, and with null arguments it yields "Foo " followed by the newline.
		/// </summary>
		public virtual string ToCommandString()
		{
			string commandString = CommandRegistration.Command + " ";

			if (CommandArgs != null)
			foreach (string s in CommandArgs)
			{
				commandString += s + " ";
			}

			commandString += Environment.NewLine;
			return commandString;
		}

		public virtual void Undo()
		{
		}

		protected virtual void ExecuteNonInteractiveTask(Task getUserInputTask)
		{
			if(getUserInputTask.Exception != null)
				HandleException(getUserInputTask.Exception);			
		}

		protected internal virtual void TerminateCommand(){}

		/// <summary>
		/// Searches in a fixed order and returns the first match: custom registrations for the
		/// exact type, then name registrations for the exact type, then name registrations listing
		/// the base type, so that a subclass of a registered command still resolves, then type
		/// registrations, taking their first attribute. When nothing matches it throws.
		/// </summary>
		private CommandRegistrationAttribute GetCommandRegistration()
		{
			// if there are custom registrations, use the first one
			var reg = CommandRegistry.Instance.CustomCommandRegistrations.FirstOrDefault(c => c.TypesToExecute.Contains(GetType()));

            if(reg != null)
                return reg;
            
			var completeRegistration = CommandRegistry.Instance.CommandNameRegistrations.FirstOrDefault(c => c.TypesToExecute.Contains(GetType()));

            if (completeRegistration != null)
					return completeRegistration;
           
			var nameRegistrationWithAdapter = CommandRegistry.Instance.CommandNameRegistrations.FirstOrDefault(c => c.TypesToExecute.Contains(GetType().BaseType));

            if (nameRegistrationWithAdapter != null)
					return nameRegistrationWithAdapter;
            

			var typeRegistration = CommandRegistry.Instance.CommandTypeRegistrations.FirstOrDefault(c => c.TypesToExecute.Contains(GetType()));

            if (typeRegistration != null)
               return typeRegistration.RegistrationAttributes.First();

            throw new Exception("GetCommandRegistration: No registered command class found for " + GetType());
		}

		/// <summary>
		/// Shows the progress bar before asking for input, so the bar is visible while GetUserInput
		/// runs.
		/// </summary>
		protected virtual void GetUserInputTask()
		{
			if (ShowProgressIndicator)
				ProgressIndicator.ShowProgressBar();

			bool cancel = false;
			GetUserInput(ref cancel);
			Canceled = cancel;

			if (Canceled)
			{
				// The semaphore is released before termination, and the continuation at the end of
				// StartInputAndExecuteTasks sets it again.
				WaitSemaphore.Set();
				TerminateCommand();                   // Always terminates the command when Canceled!
			}
		}

		protected virtual void HandleException(Exception ex)
		{
			// May run on a continuation thread, not the UI thread.
			Log.Error(ex);
			StatusBar.ShowMessageAsync(ex.Message);

                TerminateCommand();
		}

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected void StartInputAndExecuteTasks()
		{
			Task getUserInputTask = Task.
				Factory.
				StartNew(GetUserInputTask).
				HandleException(ex => HandleException(ex), TaskContinuationOptions.OnlyOnFaulted);

			// Scheduled independently of the input task, so nothing orders OnStartingCommand
			// relative to GetUserInputTask.
			var startingCmdTask = Task.
				Factory.
				StartNew(OnStartingCommand, CancellationToken.None, TaskCreationOptions.None, UiThreadScheduler).
				HandleException(ex => HandleException(ex), TaskContinuationOptions.OnlyOnFaulted);

			// Setting cancel in GetUserInput does not cancel the Task itself, so this continuation
			// still runs after a user cancel.
			var executeCmdTask = getUserInputTask.
				ContinueWith(t => ExecuteNonInteractiveTask(t), TaskContinuationOptions.OnlyOnRanToCompletion).
				HandleException(ex => HandleException(ex), TaskContinuationOptions.OnlyOnFaulted);

			// Fires only when the input task ends in the Canceled state; the Canceled property
			// alone does not trigger it.
			var terminateCmdTask = getUserInputTask.
				ContinueWith(t => TerminateCommand(), TaskContinuationOptions.OnlyOnCanceled).
				HandleException(ex => HandleException(ex), TaskContinuationOptions.OnlyOnFaulted);

			// Has no continuation options, so the semaphore is set after the input task completes,
			// faults or is canceled.
			getUserInputTask.ContinueWith(t => WaitSemaphore.Set());    // Relinquish semaphore
		}


		#endregion Methods
	}
}
