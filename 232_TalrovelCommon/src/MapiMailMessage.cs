using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Talrovel.Common
{
    /// <summary>
    /// A mail that is handed to the default mail program through Simple MAPI (MAPISendMail): recipients and attachments
    /// are collected, ShowSendMailDialog opens the program's compose window so the user decides whether to send.
    /// </summary>
    public class MapiMailMessage
    {
        private const int MapiLogonUi = 0x00000001;
        private const int MapiDialog = 0x00000008;
        private const int MapiTo = 1;

        private readonly List<string> _recipientsTo = new List<string>();
        private readonly List<string> _attachments = new List<string>();

        public void AddRecipientTo(string address)
        {
            _recipientsTo.Add(address);
        }

        public void AddAttachment(string fileName)
        {
            _attachments.Add(fileName);
        }

        /// <summary>Opens the compose window of the default mail program; returns MAPI's result code (0 on success).</summary>
        public int ShowSendMailDialog(string subject, string body)
        {
            var release = new List<Action>();
            try
            {
                var message = new MapiMessage
                {
                    Subject = subject,
                    NoteText = body,
                    RecipCount = _recipientsTo.Count,
                    Recips = Marshal(_recipientsTo, address => new MapiRecipDesc { RecipClass = MapiTo, Name = address, Address = "SMTP:" + address }, release),
                    FileCount = _attachments.Count,
                    Files = Marshal(_attachments, file => new MapiFileDesc { Position = -1, PathName = file, FileName = Path.GetFileName(file) }, release)
                };
                return MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, MapiLogonUi | MapiDialog, 0);
            }
            finally
            {
                release.ForEach(action => action());
            }
        }

        /// <summary>Lays the structures one after another in unmanaged memory, as MAPI reads its arrays.</summary>
        private static IntPtr Marshal<TItem, TStruct>(List<TItem> items, Func<TItem, TStruct> create, List<Action> release)
        {
            if (items.Count == 0)
            {
                return IntPtr.Zero;
            }

            int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TStruct));
            IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(size * items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                System.Runtime.InteropServices.Marshal.StructureToPtr(create(items[i]), IntPtr.Add(block, i * size), false);
            }

            release.Add(() =>
            {
                for (int i = 0; i < items.Count; i++)
                {
                    System.Runtime.InteropServices.Marshal.DestroyStructure(IntPtr.Add(block, i * size), typeof(TStruct));
                }
                System.Runtime.InteropServices.Marshal.FreeHGlobal(block);
            });

            return block;
        }

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int Reserved;
            public string Subject;
            public string NoteText;
            public string MessageType;
            public string DateReceived;
            public string ConversationID;
            public int Flags;
            public IntPtr Originator;
            public int RecipCount;
            public IntPtr Recips;
            public int FileCount;
            public IntPtr Files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiRecipDesc
        {
            public int Reserved;
            public int RecipClass;
            public string Name;
            public string Address;
            public int EIDSize;
            public IntPtr EntryID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiFileDesc
        {
            public int Reserved;
            public int Flags;
            public int Position;
            public string PathName;
            public string FileName;
            public IntPtr FileType;
        }
    }
}
