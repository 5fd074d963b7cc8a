using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MicroWaveConverter
{
    /// <summary>
    /// The synthesizers we can write for, in the order of the target combo box items
    /// </summary>
    public enum ETarget
    {
        MicroWave,
        MicroWave2,
        ThirdWave
    }

    public static class Program
    {
        /// <summary>
        /// The output target, set by the form
        /// </summary>
        public static ETarget Target = ETarget.MicroWave;

        /// <summary>
        /// True for both Micro Wave targets
        /// </summary>
        public static bool IsMicroWave => Target != ETarget.ThirdWave;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        //
        // GET THE NUMBER OF SAMPLES
        // Checks the WAV file - returns 0 and the reason in message if it is bad
        //
        public static long GetNumberOfSamples(string fileName, ref string message)
        {
            float[] samples = ReadWav(fileName, ref message);
            if (samples == null) return 0;
            if (samples.Length == 0) message = fileName + " holds no samples.";
            return samples.Length;
        }

        //
        // CONVERT
        // Cuts the WAV into waves of sampleSize samples and writes them for the current target
        //
        public static bool Convert(string wavFile, string destFile, int sampleSize, int waveTable, int waveSet, ref string err)
        {
            float[] samples = ReadWav(wavFile, ref err);
            if (samples == null) return false;
            if (sampleSize <= 0)
            {
                err = "The number of samples per wave must be above 0.";
                return false;
            }
            if (samples.Length < sampleSize)
            {
                err = "The WAV file does not hold one whole wave of " + sampleSize + " samples.";
                return false;
            }

            // One user wave set on the Micro Waves, a whole wavetable on the 3rd Wave; waves past that are left out
            int nWaves = Math.Min(samples.Length / sampleSize, IsMicroWave ? 61 : 64);
            int cycle = IsMicroWave ? 128 : 256;
            Interpolator interpolator = new Interpolator();
            float[][] waves = new float[nWaves][];
            for (int i = 0; i < nWaves; ++i)
                waves[i] = Resample(interpolator, samples, i * sampleSize, sampleSize, cycle);

            try
            {
                File.WriteAllBytes(destFile, IsMicroWave ? MakeSysEx(waves, waveTable, waveSet) : MakeWt(waves));
            }
            catch (Exception e)
            {
                err = "Cannot write " + destFile + ": " + e.Message;
                return false;
            }
            return true;
        }

        //
        // READ THE WAV FILE
        // Returns the first channel's samples as -1..1, or null with the reason in message
        //
        static float[] ReadWav(string fileName, ref string message)
        {
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
                {
                    Stream stream = reader.BaseStream;
                    string riff = Encoding.ASCII.GetString(reader.ReadBytes(4));
                    reader.ReadBytes(4);                                                        // RIFF size
                    string wave = Encoding.ASCII.GetString(reader.ReadBytes(4));
                    if (riff != "RIFF" || wave != "WAVE")
                    {
                        message = fileName + " is not a WAV file.";
                        return null;
                    }

                    // Walk the chunks - only "fmt " and "data" are needed
                    int format = 0, blockAlign = 0, bits = 0;
                    byte[] data = null;
                    while (stream.Position + 8 <= stream.Length)
                    {
                        string id = Encoding.ASCII.GetString(reader.ReadBytes(4));
                        uint size = reader.ReadUInt32();
                        long next = stream.Position + size + (size & 1);                         // Chunks are padded to an even size
                        if (id == "fmt ")
                        {
                            format = reader.ReadUInt16();
                            reader.ReadBytes(10);                                               // Channels, sample rate, byte rate
                            blockAlign = reader.ReadUInt16();
                            bits = reader.ReadUInt16();
                        }
                        else if (id == "data")
                            data = reader.ReadBytes((int)size);
                        stream.Position = next;
                    }

                    if (format == 0)
                        message = fileName + " has no fmt chunk.";
                    else if (data == null)
                        message = fileName + " has no data chunk.";
                    else if (!(format == 1 && (bits == 8 || bits == 16 || bits == 24 || bits == 32) || format == 3 && bits == 32))
                        message = fileName + " is in format " + format + " at " + bits + " bits, which is not read (PCM 8, 16, 24 or 32 bits, or 32-bit float).";
                    else
                    {
                        // Only the first channel of each block is read
                        float[] samples = new float[data.Length / blockAlign];
                        for (int i = 0; i < samples.Length; ++i)
                        {
                            int p = i * blockAlign;
                            if (format == 3) samples[i] = BitConverter.ToSingle(data, p);
                            else if (bits == 8) samples[i] = (data[p] - 128) / 128f;
                            else if (bits == 16) samples[i] = BitConverter.ToInt16(data, p) / 32768f;
                            else if (bits == 24) samples[i] = (data[p] | data[p + 1] << 8 | (sbyte)data[p + 2] << 16) / 8388608f;
                            else samples[i] = BitConverter.ToInt32(data, p) / 2147483648f;
                        }
                        return samples;
                    }
                    return null;
                }
            }
            catch (Exception e)
            {
                message = "Cannot read " + fileName + ": " + e.Message;
                return null;
            }
        }

        //
        // RESAMPLE ONE WAVE
        // to the target's cycle length, through the Catmull-Rom interpolator. The wave is a single cycle,
        // so the samples before its start and past its end wrap around.
        //
        static float[] Resample(Interpolator interpolator, float[] samples, int start, int size, int cycle)
        {
            float[] wave = new float[cycle];
            int next = -1;                                                                      // Next sample to feed, relative to the wave start
            interpolator.Clear();
            for (int j = 0; j < cycle; ++j)
            {
                long position = (long)j * size;                                                 // Output j lies at input position / cycle
                int k = (int)(position / cycle);
                while (next <= k + 2)                                                            // Feed up to k + 2 so that Get(0) is sample k
                    interpolator.Next(samples[start + (next++ + size) % size]);
                wave[j] = interpolator.Get((float)(position % cycle) / cycle);
            }
            return wave;
        }

        //
        // MAKE THE SYSEX
        // The wave dumps, then the wave control table dump that names them
        //
        static byte[] MakeSysEx(float[][] waves, int waveTable, int waveSet)
        {
            bool firstModel = Target == ETarget.MicroWave;                                      // The first Micro Wave has its own ids and numbers
            byte equipment = (byte)(firstModel ? 0x00 : 0x0E);
            int firstWave = (firstModel ? 246 : 1000) + 61 * waveSet;
            List<byte> output = new List<byte>();

            for (int i = 0; i < waves.Length; ++i)
            {
                // Only the first half of the cycle is sent, as offset binary, high nibble first
                List<byte> data = new List<byte>();
                for (int n = 0; n < 64; ++n)
                {
                    int s = Math.Max(-128, Math.Min(127, (int)Math.Round(waves[i][n] * 127))) + 128;
                    data.Add((byte)(s >> 4));
                    data.Add((byte)(s & 0x0F));
                }
                AddMessage(output, equipment, firstModel ? 0x44 : 0x12, (firstWave + i) / 128, (firstWave + i) % 128, data);
            }

            // 64 entries of four nibbles; the unused ones are FFFFh
            List<byte> table = new List<byte>();
            for (int i = 0; i < 64; ++i)
            {
                int number = i < waves.Length ? firstWave + i : 0xFFFF;
                for (int shift = 12; shift >= 0; shift -= 4)
                    table.Add((byte)((number >> shift) & 0x0F));
            }
            AddMessage(output, equipment, firstModel ? 0x45 : 0x13, 0, (firstModel ? 32 : 96) + waveTable, table);
            return output.ToArray();
        }

        //
        // ADD A SYSEX MESSAGE - the checksum is the sum of the data bytes
        //
        static void AddMessage(List<byte> output, byte equipment, int idm, int hh, int ll, List<byte> data)
        {
            output.AddRange(new byte[] { 0xF0, 0x3E, equipment, 0x7F, (byte)idm, (byte)hh, (byte)ll });
            output.AddRange(data);
            output.Add((byte)(data.Sum(b => b) & 0x7F));
            output.Add(0xF7);
        }

        //
        // MAKE THE WT FILE - header, then the waves as little-endian floats
        //
        static byte[] MakeWt(float[][] waves)
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(Encoding.ASCII.GetBytes("vawt"));
                writer.Write((uint)256);                                                        // Samples per wave
                writer.Write((ushort)waves.Length);
                writer.Write((ushort)0);                                                        // Flags: float data
                foreach (float[] wave in waves)
                    foreach (float sample in wave)
                        writer.Write(Math.Max(-1f, Math.Min(1f, sample)));
                writer.Flush();
                return stream.ToArray();
            }
        }
    }
}
