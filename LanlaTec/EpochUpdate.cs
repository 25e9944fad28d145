using System;

namespace LanlaTec
{
    /// <summary>
    /// Remembers when something last happened, in Unix seconds.
    /// </summary>
    public class EpochUpdate
    {
        private long lastEpoch = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        public void UpdateEpoch()
        {
            lastEpoch = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        /// <summary>
        /// Seconds since the last UpdateEpoch, or since this object was made.
        /// </summary>
        public long GetDurationSinceLastEpoch()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() - lastEpoch;
        }
    }
}
