/*
 * Pairs an easing type with a duration in milliseconds and can parse both from text like "Bounce
 * 250", falling back to Linear or 1000 for a missing or unparsable part.
 */
using System;

namespace NorriVan.Core.Animation
{
    public struct Descriptor
    {
        public AnimationType Type;
        public long Duration;

        public Descriptor(string data)
        {
            var parts = (data??string.Empty).Split(' ');
            if (parts.Length == 0 || !Enum.TryParse<AnimationType>(parts[0], out this.Type))
                this.Type = AnimationType.Linear;
            if (parts.Length < 2 || !long.TryParse(parts[1], out this.Duration))
                this.Duration = 1000;
        }
    }
}
