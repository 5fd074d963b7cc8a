/*
 * Writes small WAV files to the temp folder, runs Program.GetNumberOfSamples and Program.Convert
 * on them, and checks the bytes produced for each target. Convert reads the static Program.Target,
 * so the helper sets it before every call. SysEx output is checked field by field and through its
 * checksum, and .wt output through its header and the float samples that follow.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using MicroWaveConverter;
using Xunit;

public class ProgramTests
{
    // Writes a WAV file; blocks holds the sample frames as they go into the data chunk
    static string Wav(int format, int bits, int channels, byte[] blocks, bool extraChunk = false)
    {
        string path = Path.GetTempFileName();
        using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
        {
            // Bytes per frame: 16-bit stereo gives 4, so the byte rate written below is 44100 × 4.
            int blockAlign = channels * bits / 8;
            writer.Write(Encoding.ASCII.GetBytes("RIFFxxxxWAVEfmt "));
            writer.Write(16);
            writer.Write((short)format);
            writer.Write((short)channels);
            writer.Write(44100);
            writer.Write(44100 * blockAlign);
            writer.Write((short)blockAlign);
            writer.Write((short)bits);
            // An odd-sized chunk placed before data checks that the reader skips both the chunk
            // and its pad byte to reach the samples.
            if (extraChunk)
            {
                writer.Write(Encoding.ASCII.GetBytes("LIST"));
                writer.Write(3);
                writer.Write(new byte[4]);                                                          // 3 bytes and the pad byte
            }
            writer.Write(Encoding.ASCII.GetBytes("data"));
            writer.Write(blocks.Length);
            writer.Write(blocks);
        }
        return path;
    }

    static string Wav16(params short[] samples) =>
        Wav(1, 16, 1, samples.SelectMany(BitConverter.GetBytes).ToArray());

    static byte[] Convert(ETarget target, string wav, int sampleSize, int waveTable, int waveSet)
    {
        Program.Target = target;
        string dest = Path.GetTempFileName();
        string err = string.Empty;
        Assert.True(Program.Convert(wav, dest, sampleSize, waveTable, waveSet, ref err), err);
        return File.ReadAllBytes(dest);
    }

    /// <summary>
    /// Skips the 12-byte .wt header and reads each following group of 4 bytes as one float sample.
    /// </summary>
    static float[] WtSamples(byte[] file) =>
        Enumerable.Range(0, (file.Length - 12) / 4).Select(i => BitConverter.ToSingle(file, 12 + 4 * i)).ToArray();

    static void AssertChecksum(byte[] file, int start, int length)
    {
        // The sum covers only the data bytes: it skips the 7 header bytes and leaves out the
        // checksum and the closing F7h, hence length - 9. Only the sum's low 7 bits are stored.
        int sum = file.Skip(start + 7).Take(length - 9).Sum(b => b);
        Assert.Equal(sum & 0x7F, file[start + length - 2]);
        Assert.Equal(0xF7, file[start + length - 1]);
    }

    [Fact]
    public void CountsTheSamplesOfTheFirstChannel()
    {
        string message = string.Empty;
        // 200 data bytes are 100 frames of 16-bit mono, but only 50 once a second channel makes
        // each frame 4 bytes.
        Assert.Equal(100, Program.GetNumberOfSamples(Wav(1, 16, 1, new byte[200]), ref message));
        Assert.Equal(100, Program.GetNumberOfSamples(Wav(1, 16, 1, new byte[200], extraChunk: true), ref message));
        Assert.Equal(50, Program.GetNumberOfSamples(Wav(1, 16, 2, new byte[200]), ref message));
    }

    [Fact]
    public void RejectsFilesItCannotRead()
    {
        string text = Path.GetTempFileName();
        File.WriteAllText(text, "This is not a WAV file at all.");
        // A missing file, a text file and a WAV with format code 6 must each give zero samples and
        // a message.
        foreach (string file in new[] { text + ".missing", text, Wav(6, 8, 1, new byte[100]) })
        {
            string message = string.Empty;
            Assert.Equal(0, Program.GetNumberOfSamples(file, ref message));
            Assert.NotEmpty(message);
        }
    }

    [Fact]
    public void ReadsEveryAcceptedSampleFormat()
    {
        // Four values repeated over one 256-sample wave, which the 3rd Wave takes unchanged
        void Check<T>(int format, int bits, int channels, T[] values, Func<T, byte[]> encode, Func<T, float> expected)
        {
            string wav = Wav(format, bits, channels, Enumerable.Range(0, 256).SelectMany(i => encode(values[i % 4])).ToArray());
            float[] wave = WtSamples(Convert(ETarget.ThirdWave, wav, 256, -1, -1));
            Assert.Equal(Enumerable.Range(0, 256).Select(i => expected(values[i % 4])), wave);
        }

        // 8-bit data is unsigned around 128, so 0 reads as -1 and 255 reads as 127/128.
        Check(1, 8, 1, new byte[] { 0, 64, 128, 255 }, b => new[] { b }, b => (b - 128) / 128f);
        // 24-bit samples are the low three bytes of each little-endian int, scaled by 2^23, so
        // -8388608 reads as -1.
        Check(1, 24, 1, new[] { -8388608, 0x123456, 0, -0x12 }, v => BitConverter.GetBytes(v).Take(3).ToArray(), v => v / 8388608f);
        Check(1, 32, 1, new[] { int.MinValue, 0x12345678, 0, -0x1234 }, BitConverter.GetBytes, v => v / 2147483648f);
        // The float case is stereo with 0.9 in every second channel, so matching the first channel
        // alone shows that the other channel is ignored.
        Check(3, 32, 2, new[] { -1f, 0.3f, 0f, 0.5f }, f => BitConverter.GetBytes(f).Concat(BitConverter.GetBytes(0.9f)).ToArray(), f => f);
    }

    [Fact]
    public void WritesMicroWave2SysEx()
    {
        short[] samples = new short[3 * 128];
        samples[5] = 8192;                                                                         // 0.25 -> 32 -> A0h
        byte[] file = Convert(ETarget.MicroWave2, Wav16(samples), 128, 0, 1);

        // Three waves give three 137-byte messages (7 header bytes, 128 data bytes, checksum and
        // F7h) plus one 265-byte table message with 256 data bytes.
        Assert.Equal(3 * 137 + 265, file.Length);
        Assert.Equal(new byte[] { 0xF0, 0x3E, 0x0E, 0x7F, 0x12, 0x08, 0x25 }, file.Take(7));
        // Each sample takes two data bytes, so offset 7 + 2 × 4 starts the fifth sample: silence
        // gives 08 00, and the sixth sample, set above, gives 0A 00.
        Assert.Equal(new byte[] { 0x08, 0x00, 0x0A, 0x00 }, file.Skip(7 + 2 * 4).Take(4));
        // The header's last byte counts up with each wave, from 25h in the first message to 27h in
        // the third.
        Assert.Equal(new byte[] { 0x08, 0x27 }, file.Skip(2 * 137 + 5).Take(2));
        for (int i = 0; i < 3; ++i)
            AssertChecksum(file, i * 137, 137);

        Assert.Equal(new byte[] { 0xF0, 0x3E, 0x0E, 0x7F, 0x13, 0x00, 0x60 }, file.Skip(411).Take(7));
        // The first 16 table bytes form one group of four per written wave, ending 5, 6 and 7 like
        // the wave headers; every data byte after the third group is 0Fh.
        Assert.Equal(new byte[] { 0, 4, 2, 5, 0, 4, 2, 6, 0, 4, 2, 7, 15, 15, 15, 15 }, file.Skip(418).Take(16));
        Assert.All(file.Skip(418 + 16).Take(256 - 16), b => Assert.Equal(0x0F, b));
        AssertChecksum(file, 411, 265);
    }

    [Fact]
    public void WritesMicroWaveSysEx()
    {
        byte[] file = Convert(ETarget.MicroWave, Wav16(new short[128]), 128, 2, 1);

        Assert.Equal(137 + 265, file.Length);
        Assert.Equal(new byte[] { 0xF0, 0x3E, 0x00, 0x7F, 0x44, 0x02, 0x33 }, file.Take(7));
        // Table 2 appears as 02 in the wave header and as 32 + 2 in the table header.
        Assert.Equal(new byte[] { 0xF0, 0x3E, 0x00, 0x7F, 0x45, 0x00, 32 + 2 }, file.Skip(137).Take(7));
        Assert.Equal(new byte[] { 0, 1, 3, 3, 15 }, file.Skip(137 + 7).Take(5));                  // 307 = 0133h
    }

    [Fact]
    public void WritesThirdWaveTableResampledTo256()
    {
        // Two identical 128-sample ramps run from -0.5 to just under 0.5 and are resampled to 256
        // per wave.
        short[] samples = Enumerable.Range(0, 2 * 128).Select(i => (short)((i % 128 - 64) * 256)).ToArray();
        byte[] file = Convert(ETarget.ThirdWave, Wav16(samples), 128, -1, -1);

        Assert.Equal(12 + 2 * 256 * 4, file.Length);
        Assert.Equal("vawt", Encoding.ASCII.GetString(file, 0, 4));
        Assert.Equal(256u, BitConverter.ToUInt32(file, 4));
        Assert.Equal(2, BitConverter.ToUInt16(file, 8));
        Assert.Equal(0, BitConverter.ToUInt16(file, 10));

        float[] waves = WtSamples(file);
        // Even outputs of the second wave keep the source samples: n = 0 gives -16384 / 32768 =
        // -0.5 at index 256.
        for (int n = 0; n < 128; ++n)
            Assert.Equal(samples[n] / 32768f, waves[256 + 2 * n]);
        for (int n = 1; n < 126; ++n)                                                               // A ramp stays a ramp between its samples
            Assert.Equal((samples[n] + samples[n + 1]) / 65536f, waves[2 * n + 1], 5);
    }

    [Fact]
    public void CapsTheNumberOfWaves()
    {
        byte[] sysEx = Convert(ETarget.MicroWave2, Wav16(new short[62 * 4]), 4, 0, 0);
        // 62 waves of 4 samples are cut to 61 wave messages, plus the table message.
        Assert.Equal(61 * 137 + 265, sysEx.Length);

        byte[] wt = Convert(ETarget.ThirdWave, Wav16(new short[65 * 4]), 4, -1, -1);
        Assert.Equal(64, BitConverter.ToUInt16(wt, 8));
        // 65 waves are cut to 64, each resampled to 256 floats: 12 + 64 × 256 × 4 = 65548 bytes.
        Assert.Equal(65548, wt.Length);
    }

    [Fact]
    public void ConvertFailsWithAMessage()
    {
        Program.Target = ETarget.MicroWave2;
        string wav = Wav16(new short[100]);
        string dest = Path.GetTempFileName();
        string[] errors = new string[4];
        // Each call fails for its own reason: a missing input, a 128-sample wave that does not fit
        // in 100 samples, a wave size of 0, and a destination folder that does not exist.
        Assert.False(Program.Convert(wav + ".missing", dest, 64, 0, 0, ref errors[0]));
        Assert.False(Program.Convert(wav, dest, 128, 0, 0, ref errors[1]));
        Assert.False(Program.Convert(wav, dest, 0, 0, 0, ref errors[2]));
        Assert.False(Program.Convert(wav, Path.Combine(dest + ".missing", "out.syx"), 64, 0, 0, ref errors[3]));
        Assert.All(errors, e => Assert.False(string.IsNullOrEmpty(e)));
    }
}
