/*
 * Helpers for a simulation object: loading its manufacturer logo as a GDI+ bitmap, filtering and
 * formatting its simulation messages for tooltips, and checking whether it belongs to a flowpath.
 * The logo goes from a repository lookup to a WPF BitmapImage and then through
 * GetBitmapFromBitmapImage. Tooltip text is built by GetMessagesExceptSuccesses feeding
 * MessagesToString.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;

using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Simulation.Extensions
{
    public static class SimulationObjectExtensions
    {
        #region "Publik Methoden"

        public static Bitmap CreateManufacturerLogo(
            this SimulationObject simulationObject, IManufacturerRepository manufacturerRepository)
        {
            // Without a repository no lookup is possible, so null is returned, just as it is when
            // no logo is found.
            if (manufacturerRepository == null)
            {
                return null;
            }

            // The object's DatanormLink.HerstellerId is cast to a ManufacturerId for the lookup.
            BitmapImage logo = manufacturerRepository
                .TryGetManufacturer((ManufacturerId)simulationObject.DatanormLink.HerstellerId)
                .TryGetLogo(manufacturerRepository);

            if (logo == null)
            {
                return null; // Keine Logo-Datei gefunden
            }

            return GetBitmapFromBitmapImage(logo);
        }

        public static Bitmap GetBitmapFromBitmapImage(BitmapImage bitmapImage)
        {
            // The WPF image is re-encoded as BMP into a memory stream and read back as a GDI+
            // Bitmap.
            var writeableImage = new WriteableBitmap(bitmapImage);

            using (MemoryStream tempStream = new MemoryStream())
            {
                var encoder = new BmpBitmapEncoder();

                encoder.Frames.Add(BitmapFrame.Create(writeableImage));
                encoder.Save(tempStream);

                // The stream is rewound after encoding so the Bitmap constructor reads from its
                // start.
                tempStream.Position = 0;
                using (var originalImage = new Bitmap(tempStream))
                {
                    // A Bitmap loaded from a stream needs that stream to stay open, so a copy is
                    // returned; the stream and the first Bitmap are then disposed safely at the
                    // end of the using blocks.
                    return new Bitmap(originalImage);
                }
            }
        }

        public static SimulationMessage[] GetMessagesExceptSuccesses(
            this SimulationObject simulationObject, IEnumerable<SimulationMessage> allMessages)
        {
            // Keeps the messages whose MsgObject is this same object reference, then drops those
            // of type Success. The result can be empty but is never null.
            return allMessages.Where(msg => msg.MsgObject == simulationObject).ToArray()
                                      .Where(m => m.MsgType != SimulationMessageType.Success).ToArray();
        }

        /// <summary>
        /// Tooltipnachrichten des Kessels für Sektionen
        /// </summary>
        /// <param name="simulationObject">Sektionsobjekt</param>
        /// <param name="boiler">Kessel</param>
        /// <returns>Ein-Zeilen-Text für Tooltip</returns>
        public static string GetTooltipMessages(this SimulationObject simulationObject, Boiler boiler)
        {
            // The messages come from the boiler's SimulationCore.MessagesBoiler list.
            List<SimulationMessage> allMessages = boiler.SimulationCore.MessagesBoiler;
            SimulationMessage[] messages = simulationObject.GetMessagesExceptSuccesses(allMessages);
            // Null means no tooltip addition. Otherwise the text starts with two line breaks, then
            // the header and a colon, then one line per message.
            if (!messages.Any())
            {
                return null;
            }

            return "\r\n\r\n" + Talrovel.Core.Simulation.Properties.Resources.TooltipMessages_Header + ":\r\n"
                   + messages.MessagesToString();
        }

        public static bool IsInSelectedFlowpath(
            this SimulationObject simulationObject, Flowpath flowpath)
        {
            // A null flowpath gives false instead of calling a method on it.
            if (flowpath == null)
            {
                return false;
            }

            return flowpath.ContainsSimulationObject(simulationObject);
        }

        public static string MessagesToString(this SimulationMessage[] messages)
        {
            if (!messages.Any())
            {
                return null;
            }

            // Each line reads "<type display value>: <text>", joined with CRLF; an empty array
            // gives null rather than an empty string.
            return string.Join("\r\n", messages.Select(m => m.MsgType.GetDisplayValue(null) + ": " + m.Msg));
        }
        #endregion
    }
}
