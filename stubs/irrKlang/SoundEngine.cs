// Stand-in for the irrKlang.NET4 sound engine, with only the members LayoutIndicator calls.
// There is no sound device here: it reads the WAV stream it is given and, for each sound
// played, prints its name, volume and length to stderr.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IrrKlang
{
    public class ISoundSource
    {
        public string Name { get; }
        public float DefaultVolume { get; set; } = 1f;
        internal TimeSpan PlayLength { get; }

        internal ISoundSource(string name, TimeSpan playLength)
        {
            Name = name;
            PlayLength = playLength;
        }
    }

    public class ISoundEngine
    {
        private readonly Dictionary<string, ISoundSource> sources = new Dictionary<string, ISoundSource>();

        public ISoundSource GetSoundSource(string name)
        {
            lock (sources) return sources.TryGetValue(name, out var source) ? source : null;
        }

        // reads a RIFF/WAVE stream: its format gives the length of the sound
        public ISoundSource AddSoundSourceFromIOStream(Stream stream, string name)
        {
            var reader = new BinaryReader(stream);
            if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "RIFF") return null;
            reader.ReadInt32();
            if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "WAVE") return null;

            int byteRate = 0, dataLength = 0;
            while (stream.Position + 8 <= stream.Length)
            {
                var chunk = Encoding.ASCII.GetString(reader.ReadBytes(4));
                var length = reader.ReadInt32();
                var next = stream.Position + length + (length & 1);
                if (chunk == "fmt ")
                {
                    reader.ReadBytes(8);
                    byteRate = reader.ReadInt32();
                }
                else if (chunk == "data")
                {
                    dataLength = length;
                }
                stream.Position = next;
            }
            if (byteRate == 0) return null;

            var source = new ISoundSource(name, TimeSpan.FromSeconds((double)dataLength / byteRate));
            lock (sources) sources[name] = source;
            return source;
        }

        public void Play2D(ISoundSource source, bool playLooped, bool startPaused, bool enableSoundEffects)
        {
            Console.Error.WriteLine($"irrKlang: play {source.Name} volume {source.DefaultVolume:0.00} ({source.PlayLength.TotalMilliseconds:0} ms)");
        }
    }
}
