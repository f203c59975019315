/*
 * A TimeSpan option serialized as its tick count, so the value round-trips with no precision lost.
 */
using System;

namespace GALRARIX.OptionsModular
{
    public class TimeSpanOption : BaseOptionValue<TimeSpan>
    {
        public TimeSpanOption(TimeSpan DefaultValue) : base(DefaultValue) { }

        protected override TimeSpan DeserializeValue(string TheValue)
        {
            long TimeTicks;
            if (long.TryParse(TheValue, out TimeTicks))
            {
                return new TimeSpan(TimeTicks);
            }
            else
            {
                // Unparseable text, including an empty string, yields a zero TimeSpan rather than
                // an error.
                return new TimeSpan();
            }
        }

        protected override string SerializeValue(TimeSpan TheValue)
        {
            return TheValue.Ticks.ToString();
        }

    }
}
