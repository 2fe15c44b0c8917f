/*
 * Base for drinking-water pipe-correction rules that sends their log text to the design logger
 * current at the time of writing.
 */
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;
using JetBrains.Annotations;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung
{
    [PublicAPI]
    public abstract class TrinkwasserVerfügbareRohreKorrekturRegel : VerfügbareRohreKorrekturRegel
    {
        private readonly IAuslegungsLoggerFactory _auslegungsLoggerFactory;

        protected TrinkwasserVerfügbareRohreKorrekturRegel(
            IAuslegungsLoggerFactory auslegungsLoggerFactory)
        {
            _auslegungsLoggerFactory = auslegungsLoggerFactory;
        }

        /// <summary>
        /// Fetched anew on every access rather than held, so each line goes to whichever logger the
        /// factory currently returns.
        /// </summary>
        private BackTrackLoggingBase Logger => _auslegungsLoggerFactory.GetCurrentLogger();

        protected override void LoggerWriteLine(string text)
        {
            Logger.WriteLine(text);
        }
    }
}
