/*
 * Keeps the last four input samples and evaluates a Catmull-Rom cubic between the middle two; feed
 * each sample to Next, then call Get with a fractional position.
 */
namespace MicroWaveConverter
{
    public class Interpolator
    {
        private float dY0 = 0;
        private float dY1 = 0;
        private float dY2 = 0;
        private float dY3 = 0;

        public Interpolator()
        {
        }

        /// <summary>
        /// Clear the buffer
        /// </summary>
        public void Clear()
        {
            dY0 = dY1 = dY2 = dY3 = 0;
        }

        /// <summary>
        /// Get the interpolate sample
        /// </summary>
        public float Get(float mu)
        {
            float mu2 = mu * mu;
            float a3 = 1.5f * (dY1 - dY2) + 0.5f * (dY3 - dY0);
            float a2 = dY0 - 2.5f * dY1 + 2 * dY2 - 0.5f * dY3;
            float a1 = 0.5f * (dY2 - dY0);
            float a0 = dY1;

            // Traced through, mu 0 gives dY1 and mu 1 gives dY2, so the curve passes through the
            // middle samples.
            return a3 * mu * mu2 + a2 * mu2 + a1 * mu + a0;
        }
        public void Next(float input)
        {
            // Drops the oldest sample so dY3 holds the newest.
            dY0 = dY1;
            dY1 = dY2;
            dY2 = dY3;
            dY3 = input;
        }
    }
}
