// Stand-in for Vlc.DotNet (Vlc.DotNet.Forms, Vlc.DotNet.Core): a libvlc video renderer that is not
// served here. It decodes nothing and opens no stream: Play keeps the address and the control
// paints it (and the marquee text while enabled), so a screenshot shows what each tile plays.
// Only the members the controller calls are here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Vlc.DotNet.Core;
using Vlc.DotNet.Core.Interops.Signatures;

namespace Vlc.DotNet.Core.Interops.Signatures
{
    public enum MediaTrackTypes { Unknown = -1, Audio = 0, Video = 1, Text = 2 }

    public struct VideoTrack
    {
        public uint Height;
        public uint Width;
    }

    public struct MediaTrackInfosStructure
    {
        public MediaTrackTypes Type;
        public VideoTrack Video;
    }
}

namespace Vlc.DotNet.Core
{
    public class VlcMediaPlayerStoppedEventArgs : EventArgs { }

    public class AudioOutputDescription
    {
        public string Name { get; set; }
    }

    public class VlcMedia
    {
        /// <summary>
        /// Every media reports one 1920×1080 video track here, whatever was played, where the
        /// library reads the track list of the media that libvlc actually opened.
        /// </summary>
        public MediaTrackInfosStructure[] TracksInformations { get; } =
        {
            new MediaTrackInfosStructure { Type = MediaTrackTypes.Video, Video = new VideoTrack { Width = 1920, Height = 1080 } }
        };
    }

    public class AudioOutputs
    {
        /// <summary>
        /// Lists no outputs here, where the library lists the audio output modules that libvlc
        /// finds on the machine.
        /// </summary>
        public IEnumerable<AudioOutputDescription> All => new AudioOutputDescription[0];
        public AudioOutputDescription Current { get; set; }
    }

    public class AudioManagement
    {
        public AudioOutputs Outputs { get; } = new AudioOutputs();
        public int Volume { get; set; } = 100;
        public bool IsMute { get; set; }
        public void ToggleMute() => IsMute = !IsMute;
    }

    public class LogoManagement
    {
        public bool Enabled { get; set; }
        public string File { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
    }

    public class MarqueeManagement
    {
        readonly Action changed;
        string text;
        bool enabled;
        internal MarqueeManagement(Action changed) => this.changed = changed;
        public string Text { get => text; set { text = value; changed(); } }
        public int Color { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Size { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; changed(); } }
    }

    public class VideoManagement
    {
        internal VideoManagement(Action changed) => Marquee = new MarqueeManagement(changed);
        public bool IsMouseInputEnabled { get; set; } = true;
        public bool IsKeyInputEnabled { get; set; } = true;
        public string AspectRatio { get; set; }
        public LogoManagement Logo { get; } = new LogoManagement();
        public MarqueeManagement Marquee { get; }
    }
}

namespace Vlc.DotNet.Forms
{
    public class VlcLibDirectoryNeededEventArgs : EventArgs
    {
        public DirectoryInfo VlcLibDirectory { get; set; }
    }

    public class VlcControl : Control, ISupportInitialize
    {
        string mrl;

        public VlcControl()
        {
            Video = new VideoManagement(() => Invalidate());
        }

        public int Spu { get; set; }
        public DirectoryInfo VlcLibDirectory { get; set; }
        public string[] VlcMediaplayerOptions { get; set; }
        public AudioManagement Audio { get; } = new AudioManagement();
        public VideoManagement Video { get; }
        /// <summary>
        /// True as soon as Play is given an address and until Stop, whereas the library's IsPlaying
        /// stays false until the stream really plays and turns false again when it ends or fails.
        /// </summary>
        public bool IsPlaying => mrl != null;

        public event EventHandler<VlcLibDirectoryNeededEventArgs> VlcLibDirectoryNeeded;
        public event EventHandler<VlcMediaPlayerStoppedEventArgs> Stopped;

        public void BeginInit() { }

        public void EndInit()
        {
            if (VlcLibDirectory != null) return;
            var args = new VlcLibDirectoryNeededEventArgs();
            VlcLibDirectoryNeeded?.Invoke(this, args);
            VlcLibDirectory = args.VlcLibDirectory;
        }

        public void Play(string mrl, params string[] options)
        {
            this.mrl = mrl;
            Invalidate();
        }

        /// <summary>Raises Stopped when something was playing, as the player does.</summary>
        public void Stop()
        {
            if (mrl == null) return;
            mrl = null;
            Invalidate();
            Stopped?.Invoke(this, new VlcMediaPlayerStoppedEventArgs());
        }

        public VlcMedia GetCurrentMedia() => IsPlaying ? new VlcMedia() : null;

        /// <summary>Writes a blank JPEG of the asked size.</summary>
        public bool TakeSnapshot(FileInfo file, uint width, uint height)
        {
            using (var picture = new Bitmap((int)width, (int)height))
            {
                using (Graphics g = Graphics.FromImage(picture)) g.Clear(Color.Black);
                picture.Save(file.FullName, ImageFormat.Jpeg);
            }
            return true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string marquee = Video.Marquee.Enabled ? Video.Marquee.Text : null;
            string shown = string.Join("\n", new[] { mrl, marquee }.Where(s => !string.IsNullOrEmpty(s)));
            if (shown.Length > 0)
                TextRenderer.DrawText(e.Graphics, shown, Font, ClientRectangle, Color.White,
                    TextFormatFlags.WordBreak | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
