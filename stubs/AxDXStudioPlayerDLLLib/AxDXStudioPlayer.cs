// Stand-in for the player's ActiveX control (AxDXStudioPlayerDLLLib.AxDXStudioPlayer), which wraps
// the native renderer; there is no COM here. Written from the editor's calls, with only the
// members it uses. It keeps what it is given (source, settings, resource data by name, the scripts
// sent), answers from that, and draws a placeholder: the background colour and the source's name.

namespace AxDXStudioPlayerDLLLib
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ICSharpCode.SharpZipLib.Checksum;
    using DXStudioPlayerDLLLib;

    public delegate void _IDXStudioPlayerEvents_LoadEventHandler(object sender, _IDXStudioPlayerEvents_LoadEvent e);
    public delegate void _IDXStudioPlayerEvents_ReceiveEventHandler(object sender, _IDXStudioPlayerEvents_ReceiveEvent e);

    public class _IDXStudioPlayerEvents_LoadEvent
    {
    }

    public class _IDXStudioPlayerEvents_ReceiveEvent
    {
        public string script;

        public _IDXStudioPlayerEvents_ReceiveEvent(string script)
        {
            this.script = script;
        }
    }

    public class AxDXStudioPlayer : Control, ISupportInitialize
    {
        private string source = "";
        private string loadedsource = "";
        private string customstreambackgroundcol = "";
        private bool initializing;
        private readonly Dictionary<string, byte[]> resources = new Dictionary<string, byte[]>();
        private readonly List<string> sent = new List<string>();

        /// <summary>
        /// Raised once a source is set and the control exists.
        /// </summary>
        public event _IDXStudioPlayerEvents_LoadEventHandler Load;

#pragma warning disable 0067
        /// <summary>
        /// Carries the messages of the document's scripts. No script runs in this stand-in, so it
        /// is never raised.
        /// </summary>
        public event _IDXStudioPlayerEvents_ReceiveEventHandler Receive;
#pragma warning restore 0067

        public AxDXStudioPlayer()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public AxHost.State OcxState { get; set; }

        public string DisplaySettings { get; set; }

        public bool HideInactiveInfo { get; set; }

        public string CustomStreamBackgroundCol
        {
            get { return customstreambackgroundcol; }
            set
            {
                customstreambackgroundcol = value;
                BackColor = ColorTranslator.FromHtml(value);
            }
        }

        public string src
        {
            get { return source; }
            set
            {
                source = value;
                Invalidate();
                RaiseLoad();
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            RaiseLoad();
        }

        /// <summary>
        /// Activates the control: its window is created, as the primary verb does.
        /// </summary>
        public void DoVerb(int verb)
        {
            CreateControl();
        }

        public bool Send(string script)
        {
            sent.Add(script);
            return true;
        }

        /// <summary>
        /// Any scene of the loaded source; each one stores its resources into this control.
        /// </summary>
        public bool GetScene(string scenename, out Scene obj)
        {
            obj = null;
            if (loadedsource.Length == 0) return false;
            obj = new PlayerScene(this);
            return true;
        }

        public bool SetResourceData(string resourcename, object bytedata, uint bytedatalength)
        {
            byte[] data = new byte[bytedatalength];
            Array.Copy((byte[])bytedata, data, bytedatalength);
            resources[resourcename] = data;
            return true;
        }

        public bool GetResourceData(string resourcename, out object bytedata, out uint bytedatalength)
        {
            byte[] data;
            if (!resources.TryGetValue(resourcename, out data))
            {
                bytedata = null;
                bytedatalength = 0;
                return false;
            }
            bytedata = data.Clone();
            bytedatalength = (uint)data.Length;
            return true;
        }

        public bool GetResourceInfo(string resourcename, out uint bytedatalength, out uint checksum)
        {
            byte[] data;
            if (!resources.TryGetValue(resourcename, out data))
            {
                bytedatalength = 0;
                checksum = 0;
                return false;
            }
            Crc32 crc = new Crc32();
            crc.Update(data);
            bytedatalength = (uint)data.Length;
            checksum = (uint)crc.Value;
            return true;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RaiseLoad();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The source may be written with backslashes; its name is what follows the last separator.
            string name = source.Substring(source.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            TextRenderer.DrawText(e.Graphics, name, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Load is raised after the current message, as the document loads, once per new source.
        /// </summary>
        private void RaiseLoad()
        {
            if (initializing || !IsHandleCreated || source.Length == 0 || source == loadedsource) return;
            loadedsource = source;
            BeginInvoke((MethodInvoker)delegate
            {
                if (Load != null) Load(this, new _IDXStudioPlayerEvents_LoadEvent());
            });
        }

        private class PlayerScene : Scene
        {
            private readonly AxDXStudioPlayer player;

            public PlayerScene(AxDXStudioPlayer player)
            {
                this.player = player;
            }

            public bool SetResourceData(string resourcename, object bytedata, uint bytedatalength)
            {
                return player.SetResourceData(resourcename, bytedata, bytedatalength);
            }
        }
    }
}
