/*
 * Holds the helper types nested in FormMain. Two event-argument classes each carry a Color or a
 * Font, which is set once in the constructor and exposed read-only. A two-field struct follows the
 * layout of the Win32 LASTINPUTINFO record. A workspace enum has None as zero and six numbered
 * workspaces. Private delegate types match handlers for the socket library's connect, disconnect
 * and receive event arguments, or take one string message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TALRANIA.SecureMultiSocket;

namespace TALRANIA.Net
{
    public partial class FormMain : Form
    {
        public class ColorChangedEventArgs : EventArgs
        {
            private Color color;
            public ColorChangedEventArgs(Color color)
            {
                this.color = color;
            }

            public Color Color
            {
                get
                {
                    return color;
                }
            }
        }

        public class FontChangedEventArgs : EventArgs
        {
            private Font font;
            public FontChangedEventArgs(Font font)
            {
                this.font = font;
            }

            public Font Font
            {
                get
                {
                    return font;
                }
            }
        }

        internal struct LASTINPUTINFO
        {
            /// <summary>
            /// By Win32 convention, cbSize must hold the struct's byte size before the struct is
            /// handed to the API.
            /// </summary>
            public uint cbSize;
            public uint dwTime;
        }

        #region "ARM Socket Code"

        private enum WorkspaceState
        {
            /// <summary>
            /// Zero means no workspace is selected, which is also the default value of an
            /// uninitialised field of this enum.
            /// </summary>
            None = 0,
            Workspace1 = 1,
            Workspace2 = 2,
            Workspace3 = 3,
            Workspace4 = 4,
            Workspace5 = 5,
            Workspace6 = 6
        }

        private delegate void OnConnectedCallback(object sender, ConnectedEventArgs e);
        private delegate void OnDisconnectedCallback(object sender, DisconnectedEventArgs e);
        private delegate void OnReceiveDataArm(object sender, ReceiveEventArgs e);

        private delegate void callBackMessage(string theMessage);
        #endregion
    }
}
