// Stand-in for Bass.Net (Un4seen.Bass and Un4seen.Bass.AddOn.Fx), the audio library and the sound
// device behind it. Only the members CDG calls. No audio is decoded or played: it hands out
// handles for streams made from existing files (0 when the file is missing), a tempo stream over a
// decode stream, and keeps each channel's state (playing/paused/stopped) and position.
using System;
using System.Collections.Generic;

namespace Un4seen.Bass
{
    public enum BASSActive
    {
        BASS_ACTIVE_STOPPED,
        BASS_ACTIVE_PLAYING,
        BASS_ACTIVE_PAUSED,
    }

    [Flags]
    public enum BASSInit
    {
        BASS_DEVICE_DEFAULT = 0,
    }

    [Flags]
    public enum BASSFlag
    {
        /// <summary>
        /// These values differ from Bass.Net's, where BASS_SAMPLE_FLOAT is 256 and
        /// BASS_STREAM_DECODE is 0x200000, so they match only by name.
        /// </summary>
        BASS_SAMPLE_FLOAT = 1,
        BASS_SAMPLE_LOOP = 2,
        BASS_STREAM_PRESCAN = 4,
        BASS_STREAM_DECODE = 8,
        BASS_FX_FREESOURCE = 16,
    }

    public enum BASSAttribute
    {
        BASS_ATTRIB_TEMPO_PITCH,
    }

    public static class BassNet
    {
        /// <summary>
        /// Does nothing in this stub, while Bass.Net records the email and key as its registration.
        /// </summary>
        public static void Registration(string email, string key)
        {
        }
    }

    public static class Bass
    {
        internal class Channel
        {
            public string File;
            public BASSFlag Flags;
            public int Source;
            public BASSActive State = BASSActive.BASS_ACTIVE_STOPPED;
            public long Position;
            public Dictionary<BASSAttribute, float> Attributes = new Dictionary<BASSAttribute, float>();
        }

        static readonly object sync = new object();
        static readonly Dictionary<int, Channel> channels = new Dictionary<int, Channel>();
        static int lastHandle;
        static bool initialised;

        internal static int Add(Channel channel)
        {
            lock (sync)
            {
                channels[++lastHandle] = channel;
                return lastHandle;
            }
        }

        internal static Channel Get(int handle)
        {
            lock (sync)
            {
                Channel channel;
                return channels.TryGetValue(handle, out channel) ? channel : null;
            }
        }

        /// <summary>
        /// The device, rate and window are ignored, so only a second call without BASS_Free fails.
        /// BASS also fails for a device that does not exist.
        /// </summary>
        public static bool BASS_Init(int device, int freq, BASSInit flags, IntPtr win)
        {
            lock (sync)
            {
                if (initialised)
                {
                    return false;
                }
                initialised = true;
                return true;
            }
        }

        public static bool BASS_Free()
        {
            lock (sync)
            {
                if (!initialised)
                {
                    return false;
                }
                channels.Clear();
                initialised = false;
                return true;
            }
        }

        public static int BASS_StreamCreateFile(string file, long offset, long length, BASSFlag flags)
        {
            if (!initialised || !System.IO.File.Exists(file))
            {
                return 0;
            }
            return Add(new Channel { File = file, Flags = flags });
        }

        public static bool BASS_StreamFree(int handle)
        {
            lock (sync)
            {
                Channel channel = Get(handle);
                if (channel == null)
                {
                    return false;
                }
                channels.Remove(handle);
                if ((channel.Flags & BASSFlag.BASS_FX_FREESOURCE) != 0)
                {
                    channels.Remove(channel.Source);
                }
                return true;
            }
        }

        public static BASSActive BASS_ChannelIsActive(int handle)
        {
            Channel channel = Get(handle);
            return channel == null ? BASSActive.BASS_ACTIVE_STOPPED : channel.State;
        }

        // A decode stream only feeds another stream; it cannot be played itself.
        public static bool BASS_ChannelPlay(int handle, bool restart)
        {
            Channel channel = Get(handle);
            if (channel == null || (channel.Flags & BASSFlag.BASS_STREAM_DECODE) != 0)
            {
                return false;
            }
            if (restart)
            {
                channel.Position = 0;
            }
            // Only the stored state changes. Unlike BASS, the position never advances and the
            // channel never stops by itself at the end of the file.
            channel.State = BASSActive.BASS_ACTIVE_PLAYING;
            return true;
        }

        public static bool BASS_ChannelPause(int handle)
        {
            Channel channel = Get(handle);
            if (channel == null || channel.State != BASSActive.BASS_ACTIVE_PLAYING)
            {
                return false;
            }
            channel.State = BASSActive.BASS_ACTIVE_PAUSED;
            return true;
        }

        public static bool BASS_ChannelStop(int handle)
        {
            Channel channel = Get(handle);
            if (channel == null)
            {
                return false;
            }
            channel.State = BASSActive.BASS_ACTIVE_STOPPED;
            return true;
        }

        public static bool BASS_ChannelSetPosition(int handle, long pos)
        {
            Channel channel = Get(handle);
            if (channel == null || pos < 0)
            {
                return false;
            }
            // Any non-negative position is accepted, while BASS fails for a position beyond the
            // stream's length.
            channel.Position = pos;
            return true;
        }

        public static bool BASS_ChannelSetAttribute(int handle, BASSAttribute attrib, float value)
        {
            Channel channel = Get(handle);
            if (channel == null)
            {
                return false;
            }
            channel.Attributes[attrib] = value;
            return true;
        }
    }
}

namespace Un4seen.Bass.AddOn.Fx
{
    public static class BassFx
    {
        // The tempo stream plays what the decode stream gives; the source must be a decode stream.
        public static int BASS_FX_TempoCreate(int channel, BASSFlag flags)
        {
            Bass.Channel source = Bass.Get(channel);
            if (source == null || (source.Flags & BASSFlag.BASS_STREAM_DECODE) == 0)
            {
                return 0;
            }
            return Bass.Add(new Bass.Channel { File = source.File, Flags = flags, Source = channel });
        }
    }
}
