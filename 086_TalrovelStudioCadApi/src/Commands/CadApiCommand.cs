/*
 * Base class for commands that act on a CAD drawing. It finds the drawing lazily through the
 * injected document and wraps framework execution in a CAD transaction. OnStartingCommand refuses
 * to start while the CAD system runs its own command, and it blocks closing of the document until
 * OnTerminatingCommand unhooks that guard, redraws and raises any collected CAD errors.
 * ExecuteAsSubCommand runs the input and execute cycle directly and repeats it for auto-repeat
 * commands. Helpers turn points into the "(x;y;z)" text form and back, both shifted by one shared
 * static offset.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Threading;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.CadApi.Attributes;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Perspectives;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Microsoft.Practices.Unity;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi.Commands
{
    public abstract class CadApiCommand : StudioCommand
    {
        /// <summary>
        /// Held weakly, so the command does not keep the drawing alive. The getter looks the
        /// drawing up again once the target has been collected.
        /// </summary>
        private WeakReference _cadDocumentReference;

        [Dependency]
        public IMessageBox MessageBox { get; set; }
        [Dependency]
        public IDocument Document { get; set; }
        [Dependency]
        public ICadEditor CadEditor { get; set; }

        /// <summary>
        /// Static, so it is shared by all commands. It is added both to points parsed from
        /// arguments and to points formatted as text.
        /// </summary>
        public static Vector3d? OffsetVector { get; set; }

        public ICadDocument CadDocument
        {
            get
            {
                // The drawing is looked up again only if no reference exists or its target is
                // gone, and only an IDwgDocument can supply one.
                if (_cadDocumentReference == null || _cadDocumentReference.Target == null )
                {
                    if (Document is IDwgDocument)
                    {
                        _cadDocumentReference = new WeakReference(((IDwgDocument)Document).CadDocument);
                    }
                }

                return _cadDocumentReference.Target as ICadDocument;
            }

            set
            {
                // Setting null stores a reference with no target, so the next get looks the
                // drawing up from Document.
                _cadDocumentReference = new WeakReference(value);
            }
        }

        public bool IsAutoRedrawCommand { get; set; }

        protected CadApiCommand()
            : this(default(string), default(ICadDocument))
        {
        }

        /// <summary>
        /// The parameterless constructor passes a null drawing, so the drawing is found on first
        /// access. Auto redraw is on unless a subclass turns it off.
        /// </summary>
        protected CadApiCommand(string id, ICadDocument drawing)
            : base(id)
        {
            CadDocument = drawing;
            IsAutoRedrawCommand = true;
        }

        public override bool CanExecute(object parameter)
        {
            // Reading CadDocument here is what triggers the lookup from Document.
            return CadDocument != null;
        }

        /// <summary>
        /// The framework's transaction calls are passed through TransactionAdapter to a
        /// CadTransaction on the current drawing.
        /// </summary>
        protected override ITransaction CreateTransaction()
        {
            return new TransactionAdapter(new CadTransaction(CadDocument.Drawing));
        }

        [Dependency]
        public IPerspectiveActivator PerspectiveActivator { get; set; }

        public override bool GetUserInput()
        {
            // Inherit is false, so only an attribute on the concrete command type switches the
            // perspective, and an attribute on a base class is ignored.
            var ap = (CommandAktiviertPerspektiveAttribute)
                GetType()
                    .GetCustomAttributes(typeof(CommandAktiviertPerspektiveAttribute), false)
                    .FirstOrDefault();

            if (ap != default(CommandAktiviertPerspektiveAttribute))
            {
                PerspectiveActivator.ActivatePerspective(ap.PerspektiveId);
            }

            return base.GetUserInput();
        }

        public override void ExecuteNonInteractive()
        {            
        }

        /// <summary>
        /// Runs the command without the framework's transaction. On each pass it reads input and,
        /// unless the input step cancels, executes inside its own CadTransaction. The commit is
        /// reached only if ExecuteNonInteractive returns normally; an exception propagates without
        /// it. The loop ends on cancel or after one pass when auto repeat is off; otherwise it
        /// redraws and restarts.
        /// </summary>
        public void ExecuteAsSubCommand(bool isAutoRepeatCommand = false)
        {
            IsAutoRepeatCommand = isAutoRepeatCommand;

            do
            {
                Canceled = !GetUserInput();

                if (!Canceled)
                {
                    using (var transaction = new CadTransaction(CadDocument.Drawing))
                    {
                        ExecuteNonInteractive();
                        transaction.CommitTransaction();
                    }
                }

                if (Canceled || !IsAutoRepeatCommand)
                {
                    break;
                }
                else
                {
                    CadEditor.RequestRedraw();
                    OnRestartingCommand();
                }
            }
            while (true);
        }

        /// <summary>
        /// Reads argument index as "(x;y;z)": optional minus sign, up to four decimals, '.' or ','
        /// as separator, using the first match anywhere in the text. The numbers are converted with
        /// either separator read as the decimal point, then OffsetVector is added. For example "(10;-2;0)" with no offset
        /// gives (10, -2, 0).
        /// </summary>
        public Point3d? GetCommandArgsAsPoint(int index, string inputboxPrompt = null)
        {
            Point3d? retVal = default(Point3d?);
            
            var point = GetCommandArgs(index);

            if(!string.IsNullOrEmpty(point))
            {
                var regex = new Regex(@"\((?<x>-?[0-9]+(?:[.,][0-9]{1,4})?);(?<y>-?[0-9]+(?:[.,][0-9]{1,4})?);(?<z>-?[0-9]+(?:[.,][0-9]{1,4})?)\)");
                var x = regex.Match(point).Groups["x"].Value;
                var y = regex.Match(point).Groups["y"].Value;
                var z = regex.Match(point).Groups["z"].Value;

                // Text that does not match leaves retVal null, and adding the offset to null keeps
                // it null.
                if(!string.IsNullOrEmpty(x) && !string.IsNullOrEmpty(y) && !string.IsNullOrEmpty(z))
                {
                    retVal = new Point3d(Convert.ToDouble(x.Replace(',', '.'), CultureInfo.InvariantCulture),
                        Convert.ToDouble(y.Replace(',', '.'), CultureInfo.InvariantCulture),
                        Convert.ToDouble(z.Replace(',', '.'), CultureInfo.InvariantCulture));
                }

                if (OffsetVector.HasValue)
                {
                    retVal = retVal + OffsetVector.Value;
                }
            }
            else if (inputboxPrompt != null)
            {
                // The user is asked to pick a point only when the argument is empty and a prompt
                // is given. Otherwise the result is null.
                retVal = CadDocument.UserActions.StartOnePointSelection(inputboxPrompt);
            }

            return retVal;
        }

        public override void OnStartingCommand()
        {
            // A command still running in the CAD system blocks the start before
            // base.OnStartingCommand, so no closing guard is hooked in that case.
            if (!string.IsNullOrEmpty(((CadDocument)CadDocument).CurrentCommand))
            {
                throw new InvalidUserOperationException(string.Format(
                    "Um den '{0}' Befehl auszuführen, müssen Sie zunächst den Befehl '{1}' in Ihrem Cad-System beenden",
                    Name, ((CadDocument)CadDocument).CurrentCommand));
            }

            base.OnStartingCommand();

            // By default we set IsExecutedAsync to false indicating that the command is processed
            // within the CAD application's main thread. If a command sets IsExecutedAsync to true,
            // you have to call TalrovelSynchContext.BeginInvoke(...) in order to manipulate the CAD Application.
            IsExecutedAsync = IsExecutedAsync ?? false;

            if (Document != null)
            {
                // If the user closes the current document while our command is processing, we must cancel
                // the closing event and tell him to cancel the command first
                Document.Closing += Document_Closing;
            }
        }

        /// <summary>
        /// TakeWhile stops at the first null, so for (p1, null, p3) only p1 is formatted.
        /// </summary>
        public string Point3dToString(params Point3d?[] points)
        {
            return Point3dToString(points
                .TakeWhile(x=>x.HasValue)
                .Select(item => item.Value).ToArray());
        }

        /// <summary>
        /// Each point is written as " (x;y;z)" with at most three decimals after the offset is
        /// added. For example (1.23456; 2; 0) with no offset becomes " (1.235;2;0)", and the
        /// decimal separator follows the current culture.
        /// </summary>
        public static string Point3dToString(params Point3d[] points)
        {
            var sb = new StringBuilder();

            foreach (var point in points)
            {
                var cadPoint = point;
                if (OffsetVector.HasValue)
                {
                    cadPoint = cadPoint + OffsetVector.Value;
                }
                sb.Append(string.Format(" ({0:0.###};{1:0.###};{2:0.###})", cadPoint.X, cadPoint.Y, cadPoint.Z));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Cancels closing while the command runs, tells the user to end the command first, and
        /// activates the drawing again.
        /// </summary>
        void Document_Closing(object sender, CancelEventArgs e)
        {
            MessageBox.Show(string.Format("Bitte beenden Sie den '{0}' Befehl vor dem Schließen von '{1}'.",
                Name, Document.FileNameWithoutPath));

            e.Cancel = true;

            ((CadDocument)CadDocument).Activate();
        }

        protected override void OnRestartingCommand()
        {
            CadEditor.RequestRedraw();
        }

        /// <summary>
        /// Unhooks the closing guard, then focuses the drawing. It redraws unless a script is
        /// running or auto redraw is off. Errors the CAD document gathered are read and cleared in
        /// one call, so each error is reported only once. They are appended without separators,
        /// followed by the command name, and raised as ExternalCadException.
        /// </summary>
        public override void OnTerminatingCommand()
        {
            base.OnTerminatingCommand();

            if (Document != null)
            {
                Document.Closing -= Document_Closing;
            }

            CadDocument.Focus();

            if (!CommandInterpreter.IsExecutingScript && IsAutoRedrawCommand)
            {
                CadEditor.RequestRedraw();
            }

            var errors = ((CadDocument)CadDocument).GetLastErrorsAndClearList().ToList();

            if (errors.Any())
            {
                var sb = new StringBuilder();
                foreach (var msg in errors)
                {
                    sb.Append(msg);
                }

                sb.AppendLine(string.Format("Command: {0}", this.Name));

                throw new ExternalCadException(sb.ToString());
            }
        }

	    /// <summary>
	    /// Presents a CadTransaction as the framework's ITransaction by passing every call straight
	    /// through. Disposing the adapter disposes the wrapped transaction.
	    /// </summary>
	    private class TransactionAdapter : ITransaction
	    {
            private readonly CadTransaction _cadTransaction;

            public TransactionAdapter(CadTransaction cadTransaction)
	        {
	            _cadTransaction = cadTransaction;
	        }

            public void BeginTransaction()
	        {
	            _cadTransaction.BeginTransaction();
	        }

            public void CommitTransaction()
	        {
	            _cadTransaction.CommitTransaction();
	        }

            public void Dispose()
	        {
	            _cadTransaction.Dispose();
	        }

	        public void RollbackTransaction()
	        {
	            _cadTransaction.RollbackTransaction();
	        }
        }
    }
}
