/*
 * Sends a mail through Simple MAPI. The recipients are marshalled into one unmanaged array of ANSI
 * recipient structures, the message structure points to that array, and MAPISendMail is called
 * with flags that show the compose dialog. The unmanaged memory and the strings inside it are
 * released in finally, whatever the call returns.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MAPI
{
    /// <summary>
    /// A mail handed to the user's mail program through Simple MAPI, which shows it for sending.
    /// </summary>
    public class MapiMailMessage
    {
        /// <summary>
        /// The field order and types mirror the native message structure; reordering them breaks
        /// the marshalled layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        class MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }

        [DllImport("MAPI32", CharSet = CharSet.Ansi)]
        static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);

        const int MAPI_LOGON_UI = 0x1;
        const int MAPI_DIALOG = 0x8;
        const int MAPI_TO = 1;

        private string subject;
        private string body;

        public List<string> Recipients { get; private set; }

        public MapiMailMessage(string subject, string body)
        {
            this.subject = subject;
            this.body = body;
            Recipients = new List<string>();
        }

        /// <summary>
        /// Returns the MAPI result: 0 when the mail was handed over.
        /// </summary>
        public int ShowDialog()
        {
            int size = Marshal.SizeOf(typeof(MapiRecipDesc));
            // At least one structure's size is allocated, so the block is never empty when there
            // are no recipients.
            IntPtr recips = Marshal.AllocHGlobal(size * Math.Max(1, Recipients.Count));
            try
            {
                for (int i = 0; i < Recipients.Count; i++)
                {
                    var r = new MapiRecipDesc { recipClass = MAPI_TO, name = Recipients[i], address = "SMTP:" + Recipients[i] };
                    // Recipient i goes at offset i*size, so the third lands at recips + 2*size;
                    // false because the fresh memory holds no structure to free.
                    Marshal.StructureToPtr(r, new IntPtr(recips.ToInt64() + i * size), false);
                }
                var message = new MapiMessage { subject = subject, noteText = body, recipCount = Recipients.Count, recips = recips };
                // A zero session and window let MAPI ask the user to log on if needed and show its
                // dialog without an owner window.
                return MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, MAPI_DIALOG | MAPI_LOGON_UI, 0);
            }
            catch (Exception)
            {
                // Any managed exception becomes -1.
                return -1;
            }
            finally
            {
                // DestroyStructure frees the ANSI strings that StructureToPtr allocated for each
                // recipient, before the block itself is freed.
                for (int i = 0; i < Recipients.Count; i++)
                    Marshal.DestroyStructure(new IntPtr(recips.ToInt64() + i * size), typeof(MapiRecipDesc));
                Marshal.FreeHGlobal(recips);
            }
        }
    }
}
