/*
 * Treats every public instance field, and every readable, writable, non-indexed public property,
 * whose type implements IBaseOptionItem as a named option, found by reflection on the runtime
 * type. Serialize stores each option's serialized value in a DictionaryStringObject keyed by the
 * member name. Deserialize hands each option its entry, matching the name exactly first and then
 * ignoring case. Input that is not such a dictionary resets every option to its default instead.
 * Members whose value is null take no part in any of these steps.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace GALRARIX.OptionsModular
{
    public class BaseOptionObject : IBaseOptionStructure
    {
        public BaseOptionObject()
        {
        }


        public virtual ObjectField[] GetOptionsFields()
        {
            List<ObjectField> TheFields = new List<ObjectField>();

            // Fields are gathered first and properties after, so the dictionary follows that
            // order.
            foreach (FieldInfo TheField in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (typeof(IBaseOptionItem).IsAssignableFrom(TheField.FieldType))
                {
                    AddOptionsField(TheFields, TheField.Name, TheField.GetValue(this));
                }
            }

            // VB WithEvents members became properties
            foreach (PropertyInfo TheProperty in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers and read-only or write-only properties are skipped; only plain get/set
                // properties count as options.
                if (TheProperty.CanRead && TheProperty.CanWrite && (TheProperty.GetIndexParameters().Length == 0)
                        && typeof(IBaseOptionItem).IsAssignableFrom(TheProperty.PropertyType))
                {
                    AddOptionsField(TheFields, TheProperty.Name, TheProperty.GetValue(this, null));
                }
            }

            return TheFields.ToArray();
        }

        private static void AddOptionsField(List<ObjectField> TheFields, string TheName, object TheValue)
        {
            // A member that currently holds null is left out, so it is neither saved nor restored.
            if (TheValue != null)
            {
                TheFields.Add(new ObjectField(TheName, TheValue));
            }
        }

        public IBaseOptionItem[] GetOptionsValues()
        {
            List<IBaseOptionItem> TheValues = new List<IBaseOptionItem>();

            foreach (ObjectField TheField in GetOptionsFields())
            {
                if (TheField.Value is IBaseOptionItem)
                {
                    TheValues.Add((IBaseOptionItem)TheField.Value);
                }
            }

            return TheValues.ToArray();
        }

        protected virtual DictionaryStringObject SerializeToDictionary()
        {
            DictionaryStringObject TheDictionary = new DictionaryStringObject();

            foreach (ObjectField TheField in GetOptionsFields())
            {
                if (TheField.Value is IBaseOptionItem)
                {
                    // A key is the member's name, so a field and a property with the same name
                    // would share a single entry.
                    TheDictionary[TheField.Name] = ((IBaseOptionItem)TheField.Value).Serialize();
                }
            }

            return TheDictionary;
        }

        protected virtual void DeserializeFromDictionary(DictionaryStringObject TheValue)
        {
            foreach (ObjectField TheField in GetOptionsFields())
            {
                if (TheField.Value is IBaseOptionItem)
                {
                    object TheFieldValue;
                    // An exact match is tried first; only when it fails are all the keys scanned.
                    if (!TheValue.TryGetValue(TheField.Name, out TheFieldValue))
                    {
                        // Registry key names are case-insensitive (Mono keeps them in lower case)
                        foreach (KeyValuePair<string, object> ThePair in TheValue)
                        {
                            // The scan does not stop at a match, so if several keys differ only in
                            // case, the last one found wins.
                            if (string.Equals(ThePair.Key, TheField.Name, StringComparison.OrdinalIgnoreCase))
                            {
                                TheFieldValue = ThePair.Value;
                            }
                        }
                    }
                    ((IBaseOptionItem)TheField.Value).Deserialize(TheFieldValue);
                }
            }
        }

        public virtual void SetValueToDefault()
        {
            // Defaults are set only on members whose value is not null, as GetOptionsFields
            // returns them.
            foreach (IBaseOptionItem TheItem in GetOptionsValues())
            {
                TheItem.SetValueToDefault();
            }
        }

        public object Serialize()
        {
            return SerializeToDictionary();
        }

        public void Deserialize(object TheValue)
        {
            if (TheValue is DictionaryStringObject)
            {
                DeserializeFromDictionary((DictionaryStringObject)TheValue);
            }
            else
            {
                // Null or any non-dictionary value resets every option instead of changing only
                // some of them.
                SetValueToDefault();
            }
        }

        public void Copy(BaseOptionObject Source)
        {
            // Values are carried over by member name through the serialized dictionary, not by
            // sharing Source's option objects.
            Deserialize(Source.Serialize());
        }
    }
}
