/*
 * Stores a Font option by writing only its family name and style as JSON and rebuilding a Font
 * from them when loading. Any text that fails to parse, or that parses to null, loads as the
 * default regular 12-point font.
 */
using System;
using System.Drawing;
using Newtonsoft.Json;

namespace GALRARIX.OptionsModular
{
    class FontOption: BaseOptionValue<Font>
    {
        public FontOption():
            this(GetDefaultFont())
        {
        }

        public FontOption(Font TheDefaultValue) :
            base(TheDefaultValue)
        {
        }


        private static Font GetDefaultFont()
        {
            return new Font("Microsoft Sans Serif", 12f, FontStyle.Regular);
        }

        protected override Font DeserializeValue(string TheValue)
        {
            SerializedData TheData;
            try
            {
                // Malformed JSON lands here, so a broken stored value loads the default font
                // instead of throwing.
                TheData = JsonConvert.DeserializeObject<SerializedData>(TheValue);
            }
            catch (Exception)
            {
                return GetDefaultFont();
            }
          
            if (TheData == null)
            {
                return GetDefaultFont();
            }
            // Size is not part of the stored data, so every loaded font is rebuilt at 12 points
            // whatever size was saved.
            return new Font(TheData.Name, 12f, TheData.Style);
        }

        protected override string SerializeValue(Font TheValue)
        {
            SerializedData TheData = new SerializedData();
            TheData.Name = TheValue.Name;
            TheData.Style = TheValue.Style;
            return JsonConvert.SerializeObject(TheData);
        }

        private class SerializedData
        {
            private string _Name;
            private FontStyle _Style;

            public SerializedData()
            {
            }

            public string Name
            {
                get
                {
                    return _Name;
                }
                set
                {
                    _Name = value;
                }
            }

            public System.Drawing.FontStyle Style
            {
                get
                {
                    return _Style;
                }
                set
                {
                    _Style = value;
                }
            }

        }

    }


}
