/*
 * Wraps a source stream of 32-bit float samples and passes its bytes, format, length and position
 * through unchanged. While doing so it keeps, per channel, the largest absolute sample seen since
 * the last notification. Each whole frame read counts once. When the count reaches
 * samplesPerNotification, StreamVolume is raised with a copy of the peaks, and both the count and
 * the peaks reset. Count and peaks live in fields, so a notification period can span several Read
 * calls.
 */
using System;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace Erato
{
    /// <summary>
    /// Passes a 32-bit float stream through unchanged and raises StreamVolume after every
    /// samplesPerNotification sample frames read.
    /// </summary>
    public class MeteringStream : WaveStream
    {
        private WaveStream sourceStream;
        private int samplesPerNotification;
        private int sampleCount;
        /// <summary>
        /// One slot per channel of the source format, sized in the constructor. It holds each
        /// channel's largest absolute value since the last event.
        /// </summary>
        private float[] maxSamples;

        public event EventHandler<StreamVolumeEventArgs> StreamVolume;

        public MeteringStream(WaveStream sourceStream, int samplesPerNotification)
        {
            this.sourceStream = sourceStream;
            this.samplesPerNotification = samplesPerNotification;
            maxSamples = new float[sourceStream.WaveFormat.Channels];
        }

        public override WaveFormat WaveFormat
        {
            get { return sourceStream.WaveFormat; }
        }

        public override long Length
        {
            get { return sourceStream.Length; }
        }

        public override long Position
        {
            get { return sourceStream.Position; }
            set { sourceStream.Position = value; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int read = sourceStream.Read(buffer, offset, count);
            int channels = maxSamples.Length;
            // Only whole frames are scanned. With 2 channels a frame is 8 bytes, so a read of 20
            // bytes meters the frames at 0 and 8 and leaves the last 4 bytes unmetered.
            for (int index = 0; index + 4 * channels <= read; index += 4 * channels)
            {
                for (int channel = 0; channel < channels; channel++)
                {
                    // Samples are read as little-endian floats at offset + index, so the caller's
                    // offset is respected and the bytes are never changed.
                    float sample = Math.Abs(BitConverter.ToSingle(buffer, offset + index + 4 * channel));
                    maxSamples[channel] = Math.Max(maxSamples[channel], sample);
                }
                sampleCount++;
                if (sampleCount >= samplesPerNotification)
                {
                    if (StreamVolume != null)
                        StreamVolume(this, new StreamVolumeEventArgs() { MaxSampleValues = (float[])maxSamples.Clone() });
                    sampleCount = 0;
                    Array.Clear(maxSamples, 0, channels);
                }
            }
            return read;
        }

        protected override void Dispose(bool disposing)
        {
            // The wrapper owns its source, so disposing it also disposes the wrapped stream.
            if (disposing)
                sourceStream.Dispose();
            base.Dispose(disposing);
        }
    }
}
