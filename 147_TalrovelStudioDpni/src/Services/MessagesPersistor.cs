using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Messages.Contracts;

namespace Talrovel.Studio.Dpni.Services
{
    /// <summary>
    /// Keeps the drawing-function messages of each trade in the archive's messages folder, one file per trade.
    /// </summary>
    public class MessagesPersistor
    {
        public static MessagesPersistor Instance { get; } = new MessagesPersistor();

        public void SaveTradeMessages(String directory, Trade trade, IMessage[] messages)
        {
            Directory.CreateDirectory(directory);
            using (var stream = File.Create(GetFileName(directory, trade)))
                new BinaryFormatter().Serialize(stream, messages);
        }

        /// <summary>
        /// A trade without a file has no messages.
        /// </summary>
        public IEnumerable<IMessage> LoadTradeMessages(String directory, Trade trade)
        {
            var fileName = GetFileName(directory, trade);
            if (!File.Exists(fileName))
                return Array.Empty<IMessage>();

            using (var stream = File.OpenRead(fileName))
                return (IMessage[])new BinaryFormatter().Deserialize(stream);
        }

        private static String GetFileName(String directory, Trade trade) => Path.Combine(directory, trade + ".messages");
    }
}
