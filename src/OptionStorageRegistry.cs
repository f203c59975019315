/*
 * Saves an option structure's serialized tree into a Windows registry key and rebuilds the tree
 * from that key. A dictionary maps to a key whose string values and subkeys are its entries. A
 * list maps to a key whose default value is the LIST marker and whose items sit under the names 1,
 * 2, 3 and so on. Saving deletes any existing key tree first, then writes recursively, returning
 * false at the first registry error instead of throwing. Loading reverses the mapping and hands
 * the result to the structure's Deserialize. The nested wrapper classes hold a parent key and
 * path, and optionally the options, for repeated saves and loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Win32;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.OptionsModular
{
    class OptionStorageRegistry
    {
        /// <summary>
        /// Binds a parent key and subpath to its own OptionStorageRegistry. The pair is only
        /// checked, through CheckParams, when SaveOptions or LoadOptions runs, and the setters let
        /// the same wrapper point later calls elsewhere.
        /// </summary>
        public class ParentKeyKeyPath
        {
            private OptionStorageRegistry m_oStorage;
            private RegistryKey m_oParentKey;
            private string m_sKeyPath;

            public ParentKeyKeyPath(RegistryKey TheParentKey, string TheKeyPath)
            {
                m_oStorage = new OptionStorageRegistry();
                m_oParentKey = TheParentKey;
                m_sKeyPath = TheKeyPath;
            }

            public RegistryKey ParentKey
            {
                get { return m_oParentKey; }
                set { m_oParentKey = value; }
            }

            public string KeyPath
            {
                get { return m_sKeyPath; }
                set { m_sKeyPath = value; }
            }

            public bool SaveOptions(IBaseOptionStructure TheOptions)
            {
                return(m_oStorage.SaveOptionsToKey(m_oParentKey, m_sKeyPath, TheOptions));
            }

            public bool LoadOptions(IBaseOptionStructure TheOptions)
            {
                return(m_oStorage.LoadOptionsFromKey(m_oParentKey, m_sKeyPath, TheOptions));
            }
        }

        /// <summary>
        /// Adds the option structure to the bound key and path so Save and Load need no arguments.
        /// Both delegate to an inner ParentKeyKeyPath.
        /// </summary>
        public class ParentKeyKeyPathOptions
        {
            private ParentKeyKeyPath m_oStorage;
            private IBaseOptionStructure m_oOptions;

            public ParentKeyKeyPathOptions(RegistryKey TheParentKey, string TheKeyPath, IBaseOptionStructure TheOptions)
            {
                m_oStorage = new ParentKeyKeyPath(TheParentKey, TheKeyPath);
                m_oOptions = TheOptions;
            }

            public RegistryKey ParentKey
            {
                get { return m_oStorage.ParentKey; }
                set { m_oStorage.ParentKey = value; }
            }

            public string KeyPath
            {
                get { return m_oStorage.KeyPath; }
                set { m_oStorage.KeyPath = value; }
            }

            public IBaseOptionStructure Options
            {
                get { return m_oOptions; }
                set { m_oOptions = value; }
            }

            public bool Save()
            {
                return(m_oStorage.SaveOptions(m_oOptions));
            }

            public bool Load()
            {
                return(m_oStorage.LoadOptions(m_oOptions));
            }
        }

        /// <summary>
        /// Written as a key's default (unnamed) value to mark the key as a list. Loading compares
        /// that value against this marker case-sensitively.
        /// </summary>
        private const string LIST_IDENTIFIER = "LIST";

        public OptionStorageRegistry()
        {}

        /// <summary>
        /// Returns a reusable key-and-path binding; no registry access happens until Save or Load
        /// is called.
        /// </summary>
        public static ParentKeyKeyPath Create(RegistryKey TheParentKey, string TheKeyPath)
        {
            return(new ParentKeyKeyPath(TheParentKey, TheKeyPath));
        }

        public static ParentKeyKeyPathOptions Create(RegistryKey TheParentKey, string TheKeyPath, IBaseOptionStructure TheOptions)
        {
            return(new ParentKeyKeyPathOptions(TheParentKey, TheKeyPath, TheOptions));
        }

        /// <summary>
        /// Replaces the key wholesale. The tree is serialized first, then any existing key at the
        /// path is deleted with all its subkeys, and a fresh key is created and filled. CheckParams
        /// throws on bad arguments, while every registry failure returns false. Because the old key
        /// is already deleted when writing starts, a failure part-way leaves only the values stored
        /// before it.
        /// </summary>
        public bool SaveOptionsToKey(RegistryKey TheParentKey, string TheKeyPath, IBaseOptionStructure TheOptions)
        {
            RegistryKey RegistryPath = null;
            CheckParams(TheParentKey, TheKeyPath, TheOptions);

            object TheDataObject = TheOptions.Serialize();

            //If the key already exists, delete it
            try
            {
                // Opening the key only tests whether it exists; a null result means there is
                // nothing to delete.
                RegistryPath = TheParentKey.OpenSubKey(TheKeyPath);
            }
            catch(Exception Ex)
            {
                return(false);
            }

            if (RegistryPath != null)
            {
                try
                {
                    TheParentKey.DeleteSubKeyTree(TheKeyPath);
                }
                catch (Exception Ex)
                {
                    return(false);
                }
            }

            //Save recursively to the registry
            try
            {
                // CreateSubKey returns a writable key, which the SetValue calls in
                // DataObjectToRegistry need.
                RegistryPath = TheParentKey.CreateSubKey(TheKeyPath);
            }
            catch (Exception Ex)
            {
                return (false);
            }

            if (RegistryPath == null)
            {
                return(false);
            }

            return(DataObjectToRegistry(RegistryPath, TheDataObject));
        }

        /// <summary>
        /// Writes one level of the tree into an already open key and recurses through
        /// StoreKeyValueToRegistry. A dictionary writes each entry under its own name. A list first
        /// sets the LIST marker, then numbers its items from 1: a list of "a" and "b" gives default
        /// value LIST, value 1 = a and value 2 = b. Any other top-level type, including a bare
        /// string, returns false. Writing stops at the first failing entry.
        /// </summary>
        private bool DataObjectToRegistry(RegistryKey RegistryPath, object TheDataObject)
        {
            if (TheDataObject is DictionaryStringObject)
            {
                DictionaryStringObject TheObject = (DictionaryStringObject) TheDataObject;

                foreach(string TheKey in TheObject.Keys)
                {
                    if(! StoreKeyValueToRegistry(RegistryPath, TheKey, TheObject[TheKey]))
                    {                        
                        return(false);
                    }  
                }
                
                return(true);
            }
            if (TheDataObject is ListObject)
            {
                ListObject TheObject = (ListObject) TheDataObject;

                try
                {
                    RegistryPath.SetValue("", LIST_IDENTIFIER, RegistryValueKind.String);
                }
                catch (Exception Ex)
                {
                    return (false);
                }

                // Counting from 1 matches the loader, which reads 1, 2, 3 and so on and stops at
                // the first index with neither a value nor a subkey.
                long Index = 0;

                foreach(object TheValue in TheObject)
                {
                    Index += 1;

                    if(! StoreKeyValueToRegistry(RegistryPath, Conversions.ToString(Index), TheValue))
                    {                        
                        return(false);
                    }
                }

                return(true);                
            }

            return(false);
        }

        /// <summary>
        /// Strings become REG_SZ values named TheKey. Dictionaries and lists become a subkey of
        /// that name, filled recursively. Null and any other type return false, which stops the
        /// caller. A dictionary entry whose name is the empty string and whose value is LIST is
        /// written to the default value, so it reloads as a list.
        /// </summary>
        private bool StoreKeyValueToRegistry(RegistryKey RegistryPath, string TheKey, object TheValue)
        {
            if (TheValue is string)
            {
                try
                {
                    RegistryPath.SetValue(TheKey, TheValue, RegistryValueKind.String);
                }
                catch (Exception Ex)
                {
                    return (false);
                }

                return(true);
            }
            if ((TheValue is DictionaryStringObject) || (TheValue is ListObject))
            {
                RegistryKey SubKey;

                try
                {
                    SubKey = RegistryPath.CreateSubKey(TheKey);
                }
                catch (Exception Ex)
                {
                    return (false);
                }

                if (SubKey == null)
                {
                    return(false);
                }
                
                return(DataObjectToRegistry(SubKey, TheValue));
            }

            return(false);
        }

        /// <summary>
        /// Returns true whenever CheckParams passes. A missing or unreadable key gives a null
        /// structure, which is still passed to Deserialize.
        /// </summary>
        public bool LoadOptionsFromKey(RegistryKey TheParentKey, string TheKeyPath, IBaseOptionStructure TheOptions)
        {
            CheckParams(TheParentKey, TheKeyPath, TheOptions);

            object TheStructure = CreateStructureFromKey(TheParentKey, TheKeyPath);
            TheOptions.Deserialize(TheStructure);

            return(true);
        }

        /// <summary>
        /// Opens TheKey under RegistryPath read-only and decides its shape from the default value.
        /// A default value equal to LIST means a list; anything else, including no default value,
        /// means a dictionary. For a missing subkey, OpenSubKey returns null and the following
        /// GetValue throws, so the method returns null.
        /// </summary>
        private object CreateStructureFromKey(RegistryKey RegistryPath, string TheKey)
        {
            long KeyCount = 0;

            //Register in the base with name ""
            RegistryKey TheRegisterIn;

            try
            {
                TheRegisterIn = RegistryPath.OpenSubKey(TheKey);
            }
            catch (Exception Ex)            
            {
                return(null);
            }

            string IsList;

            try
            {
                IsList = Conversions.ToString(TheRegisterIn.GetValue(""));
            }
            catch (Exception Ex)
            {
                return(null);
            }

            //Check if it is a list
            if (Operators.CompareString(IsList, LIST_IDENTIFIER, false) == 0)
            {
                ListObject TheList = new ListObject();

                //Load list
                do
                {
                    // Each pass first tries index KeyCount as a string value, then as a subkey.
                    // The loop repeats only while the list has grown to KeyCount, so it ends at
                    // the first gap: with items 1 and 2 stored, pass 3 finds nothing, Count stays
                    // 2, and 2 < 3 ends the loop.
                    KeyCount += 1;

                    try
                    {
                        IsList = Conversions.ToString(TheRegisterIn.GetValue(Conversions.ToString(KeyCount)));
                    }
                    catch (Exception Ex)
                    {
                        IsList = null;
                    }

                    if (IsList != null)
                    {
                        //List of values
                        TheList.Add(IsList);
                    }
                    else
                    {
                        //List of more dictionaries or lists
                        object THN = CreateStructureFromKey(TheRegisterIn, Conversions.ToString(KeyCount));
                        
                        if (THN != null)
                        {
                            TheList.Add(THN);
                        }
                    }
                }
                while (!(TheList.Count < KeyCount));

                return(TheList);
            }
            else
            {
                // A dictionary first takes every value as a string, then every subkey as a nested
                // structure. Conversions.ToString turns values such as DWORDs into text, and a
                // value that fails to read or convert is skipped by the continue. A default value,
                // if present, appears under the empty name.
                DictionaryStringObject TheDictionary = new DictionaryStringObject();

                //Load registers
                string[] TheRegisters;

                try
                {
                    TheRegisters = TheRegisterIn.GetValueNames();
                }
                catch (Exception Ex)
                {
                    TheRegisters = new string[0];
                }

                foreach (string TheRegisterName in TheRegisters)
                {
                    //Each register is a key
                    try
                    {
                        IsList = Conversions.ToString(TheRegisterIn.GetValue(TheRegisterName));
                    }
                    catch (Exception Ex)                    
                    {
                        continue;
                    }

                    TheDictionary[TheRegisterName] = IsList;
                }

                //Load sections of the registry
                 try
                {
                    TheRegisters = TheRegisterIn.GetSubKeyNames();
                }
                catch (Exception Ex)
                {
                    TheRegisters = new string[0];
                }

                foreach (string TheRegisterName in TheRegisters)
                {
                    TheDictionary[TheRegisterName] = CreateStructureFromKey(TheRegisterIn, TheRegisterName);
                }
                
                return(TheDictionary);
            }            
        }

        /// <summary>
        /// Throws on a null parent key or null options. CompareString treats null as an empty
        /// string, so both a null and an empty KeyPath are rejected.
        /// </summary>
        private void CheckParams(RegistryKey TheParentKey, string TheKeyPath, IBaseOptionStructure TheOptions)
        {
            if (TheParentKey == null)
            {
                throw new Exception("ParentKey is required and cannot be Nothing");
            }
            if (Operators.CompareString(TheKeyPath, "", false) == 0)
            {
                throw new Exception("KeyPath is required and cannot be empty");
            }
            if (TheOptions == null)
            {
                throw new Exception("Options is required and cannot be Nothing");
            }
        }
    }
}
