/*
 * Builds a two-level report table of messages. It makes one group header record per group display
 * name, each holding a nested "Meldungen" table with one record per message in that group. Groups
 * come from the message group provider and are looked up once per distinct message. The top
 * "Meldungsliste" table also gets a header record built with no group and no message, so all three
 * of its field values are null.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Image = System.Drawing.Bitmap;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Ui.Wpf.Graphics;


namespace Talrovel.Core.Hydraulic.Reporting.Common
{
    public class MessageTableGenerator
    {
        private readonly IEnumerable<IMessage> _messages;
        private readonly IMessageGroupProvider _messageGroupProvider;

        public MessageTableGenerator(IEnumerable<IMessage> messages, IMessageGroupProvider messageGroupProvider)
        {
            _messages = messages;
            _messageGroupProvider = messageGroupProvider;
        }

        public Table GetMessageTable()
        {
            // Distinct comes before ToDictionary so that a message repeated in _messages causes no
            // duplicate-key error; the sort key is dropped.
            var messageGroups = _messages.Distinct().ToDictionary(m => m, m => _messageGroupProvider.GetMessageGroupAndSortKey(m, out int _));

            // GroupBy keeps the order in which each display name first appears, and that order
            // fixes the order of the group header records.
            var messageCollectionMessagesGroupByMessageGroup = _messages.GroupBy(m => messageGroups[m].DisplayName);

            var recordsWithGroupHeaderRecords = new List<Record>();

            foreach (var messageGroup in messageCollectionMessagesGroupByMessageGroup)
            {
                var records = new List<Record>();

                // Messages are filtered again from _messages by the same key the grouping used, so
                // each group gets its messages in input order, repeats included.
                foreach (var message in _messages.Where(m => messageGroups[m].DisplayName == messageGroup.Key))
                {
                    records.Add(GetMessageTableRecord(messageGroup, message));
                }
                // Each group header record has the nested table as its child and the display name
                // in a Description field.
                var groupHeaderRecord = new Record(new[] { new Table("Meldungen", records) }, new Field("Description", typeof(string), messageGroup.Key));

                recordsWithGroupHeaderRecords.Add(groupHeaderRecord);
            }

           var headerRecord = GetMessageTableRecord(null, null);


            return new Table("Meldungsliste", headerRecord, recordsWithGroupHeaderRecords);
        }


        /// <summary>
        /// Called with two nulls to build the column header record; null-conditional access then
        /// makes every field value null.
        /// </summary>
        private Record GetMessageTableRecord(IGrouping<string, IMessage> messageGroup, IMessage messageCollectionMessage)
        {
            var messageTableFields = new[]
            {
                new Field("MessageLevelBitmap", typeof(Image), GetBitmapStringForMessageLevel(messageCollectionMessage?.Level)),
                new Field("Text", typeof(string), messageCollectionMessage?.Text),
                new Field("MessageGroup", typeof(string), messageGroup?.Key)
            };
            var messageTableRecord = new Record(messageTableFields);
            return messageTableRecord;
        }

        /// <summary>
        /// Maps a level to an embedded icon resource name, so Warning gives "sign_warning_16_gelb".
        /// Error and FatalError share one icon, a null level returns null, and any other value
        /// throws.
        /// </summary>
        private Image GetBitmapStringForMessageLevel(MessageLevel? messageLevel)
        {
            if (!messageLevel.HasValue)
                return null;

            string imageRelPath;
            switch (messageLevel)
            {
                case MessageLevel.Success: imageRelPath = "/Images/OkCommand_16_gruen.png"; break;
                case MessageLevel.Information: imageRelPath = "/Images/information_16_blau.png"; break;
                case MessageLevel.Warning: imageRelPath = "/Images/sign_warning_16_gelb.png"; break;
                case MessageLevel.Error: imageRelPath = "/Images/Error_16_rot.png"; break;
                case MessageLevel.FatalError: imageRelPath = "/Images/Error_16_rot.png"; break;
                default: throw new TalrovelException(DitaTextFactory.Internal_UnknownEnumValue(messageLevel.ToString()));
            }

            // The icon is loaded from the assembly that holds Meldung, by file name without folder
            // or extension.
            return ImageHelper.CreateBitmapFromEmbeddedResource(typeof(Meldung).Assembly, Path.GetFileNameWithoutExtension(imageRelPath));
        }
    }
}
