/*
 * Groups an on/off switch with a TimeSpan delay into one option object, each seeded from the given
 * default.
 */
using System;

namespace GALRARIX.OptionsModular
{
    class KeyDebounceOption: BaseOptionObject
    {
        public BooleanOption Enabled;
        public TimeSpanOption DuplicateKeyDelay;

        public KeyDebounceOption(
                bool EnabledDefault,
                TimeSpan DuplicateKeyDelayDefault
                )
        {
            Enabled = new BooleanOption(EnabledDefault);
            DuplicateKeyDelay = new TimeSpanOption(DuplicateKeyDelayDefault);
        }
    }
}
