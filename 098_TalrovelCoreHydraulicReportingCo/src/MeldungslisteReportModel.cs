/*
 * Turns messages into Meldung rows for a report, each with its text, level, group display name and
 * an icon bitmap loaded from an embedded resource chosen by level. The two constructors do the
 * same work for an IMessageCollection or for a plain message sequence. Both leave Meldungen sorted
 * by group name and leave Nummer unset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media;

using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.WpfTelerik.Controls.Messages.Converter;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Ui.Wpf.Graphics;
using JetBrains.Annotations;

using Image=System.Drawing.Bitmap;

namespace Talrovel.Core.Hydraulic.Reporting.Common
{
    [UsedImplicitly]
    public class MeldungslisteReportModel
    {
        public MeldungslisteReportModel(IMessageCollection messageCollection, IMessageGroupProvider messageGroupProvider)
        {
            var result = new List<Meldung>();

            // ToDictionary throws when a message equals an earlier one, so each message must occur
            // only once; the group is looked up once per message and its sort key is dropped.
            var messageGroups = messageCollection.ToDictionary(m => m, m => messageGroupProvider.GetMessageGroupAndSortKey(m, out var _));

            var converter = new MessageLevelToBitmapPathConverter();


            foreach (var item in messageCollection)
            {
                // Only the text after the last "component/Images/" in the converter's path is
                // kept, and its file name without extension is the resource name, so
                // ".../component/Images/x.png" gives "x".
                var p = converter.Convert(item.Level, typeof(string), null, null).ToString().Split(new[] { "component/Images/" }, StringSplitOptions.None).Last();            
                Image bitmap = ImageHelper.CreateBitmapFromEmbeddedResource(this, Path.GetFileNameWithoutExtension(p));
                var meldung = new Meldung {Text = item.Text, Level = item.Level, MessageGroup = messageGroups[item].DisplayName,MessageLevelBitmap = bitmap};
                result.Add(meldung);
            }

            // OrderBy is stable, so messages within one group keep their input order.
            Meldungen = result.OrderBy(m => m.MessageGroup).ToList();
        }

        public MeldungslisteReportModel(IEnumerable<IMessage> messages, IMessageGroupProvider messageGroupProvider)
        {
            var result = new List<Meldung>();

            var messageGroups = messages.ToDictionary(m => m, m => messageGroupProvider.GetMessageGroupAndSortKey(m, out var _));

            var converter = new MessageLevelToBitmapPathConverter();


            foreach (var item in messages)
            {
                var p = converter.Convert(item.Level, typeof(string), null, null).ToString().Split(new[] { "component/Images/" }, StringSplitOptions.None).Last();
                Image bitmap = ImageHelper.CreateBitmapFromEmbeddedResource(this, Path.GetFileNameWithoutExtension(p));
                var meldung = new Meldung { Text = item.Text, Level = item.Level, MessageGroup = messageGroups[item].DisplayName, MessageLevelBitmap = bitmap };
                result.Add(meldung);
            }

            Meldungen = result.OrderBy(m => m.MessageGroup).ToList();
        }

        public List<Meldung> Meldungen { get; set; }
     
    }
}
