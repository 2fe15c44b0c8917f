/*
 * Raises progress events for a job and relays those of registered child jobs, nesting each child
 * report inside the job's own current report before passing it upward.
 */
using System;
using Talrovel.Revit.Families.Contracts.Interfaces;
using Talrovel.Revit.Families.Contracts;

namespace Talrovel.Revit.Families
{
    /// <summary>
    /// Die Basis-Klasse der Hierarchie.
    /// </summary>
    public class Service : IService
    {
        /// <inheritdoc/>
        public event EventHandler<ProgressEventArgs> ProgressChanged;
        /// <summary>
        /// Throws ServiceAbortException straight out to whoever calls Cancel, rather than setting a
        /// flag for running work to check.
        /// </summary>
        public void Cancel()
        {
            throw new ServiceAbortException("Vorgang abgebrochen");
        }

        /// <summary>
        /// The report shared by both paths: OnProgressChanged replaces it, and child relays modify
        /// it in place.
        /// </summary>
        protected ProgressEventArgs ProgressEventArgs = new ProgressEventArgs();

        /// <summary>
        /// Registriert Kind-Services.
        /// </summary>
        /// <param name="subService"></param>
        protected void RegisterSubService(IService subService)
        {
            // A child registered twice sends each report upward twice.
            subService.ProgressChanged
                += this._ProgressChanged;
        }

        /// <summary>
        /// Ereignis-Methode:
        /// Leitet das Fortschritts-Ereignis an
        /// den Vater-Service bzw. den Aufrufer 
        /// weiter. 
        /// </summary>
        private void _ProgressChanged(object sender, ProgressEventArgs e)
        {
            // Only the latest child report is kept.
            this.ProgressEventArgs.SubProgress = e;
            // Übergabe an eigenes Event bzw. Vater-Service
            this.ProgressChanged?.Invoke(this, this.ProgressEventArgs);
        }

        /// <summary>
        /// SubProgress starts null, so the earlier child report is dropped until that child reports
        /// again.
        /// </summary>
        protected void OnProgressChanged(int total, int current, string stateMessage)
        {
            // Im ProgressEventArgs-Konstruktor wird die
            // Property Progress bestimmt.
            this.ProgressEventArgs = new ProgressEventArgs(
                    total, 
                    current, 
                    stateMessage, 
                    null
                );

            // If nothing is subscribed, the report is built but nothing is raised.
            this.ProgressChanged?.Invoke(this, this.ProgressEventArgs);
        }
    }
}
