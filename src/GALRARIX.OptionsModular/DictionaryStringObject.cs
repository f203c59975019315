/*
 * A dictionary with string keys and untyped values that adds no behaviour of its own.
 */
using System;
using System.Collections.Generic;

namespace GALRARIX.OptionsModular
{
    public class DictionaryStringObject : Dictionary<String, Object>
    {
        public DictionaryStringObject() : base() { }
    }
}
