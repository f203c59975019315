/*
 * Converts scoreboard messages to and from JSON with Newtonsoft.Json, writing .NET type names into
 * every object so that derived message types survive a round trip. The non-generic encoder takes
 * its target type at run time, and the generic one takes it from its type argument. Both build
 * fresh settings per call from the base class. Those settings use a binder that writes a simple
 * assembly name with the full type name. On reading, it resolves names only to types that pass
 * IsMessageType, searching the caller's assemblies first. A failed read shows the raw text in a
 * message box and then rethrows.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Microsoft.VisualBasic;
using Newtonsoft.Json;

namespace GALRARIX.ScoreboardConnection
{
    /// <summary>
    /// Wrapper class for the JsonSerializerSettings class which is used to serialize / deserialize a message class
    /// </summary>
    internal class MessageEncoder : MessageEncoderBase
    {
        /// <summary>
        /// The type that StringToMessage deserializes into. Serialization ignores it and uses the
        /// object's own run-time type.
        /// </summary>
        private Type m_oMessageType;

        public MessageEncoder(Type TheMessageType)
        {
            m_oMessageType = TheMessageType;
        }

        public string MessageToString(object TheMessage)
        {
            // Passing null search assemblies leaves the binder only the Type.GetType fallbacks,
            // plus this assembly's types for the IsMessageType check.
            return MessageToString(TheMessage, null);
        }

        public object StringToMessage(string TheMessage)
        {
            return StringToMessage(TheMessage, null);
        }

        public string MessageToString(object TheMessage,
                                      List<Assembly> TheSearchAssemblies)
        {
            return JsonConvert.SerializeObject(TheMessage, GetSerializerSettings(TheSearchAssemblies));
        }

        public object StringToMessage(string TheMessage,
                                      List<Assembly> TheSearchAssemblies)
        {
            try
            {
                return JsonConvert.DeserializeObject(TheMessage, m_oMessageType, GetSerializerSettings(TheSearchAssemblies));
            }
            catch (Exception _Exc)
            {
                // MsgBox is modal, so the calling thread waits until the user dismisses it before
                // the exception propagates.
                Interaction.MsgBox("Unable to deserialize the following message to " + m_oMessageType.FullName + ":" + "\r\n" + "\r\n" + TheMessage);
                throw _Exc;
            }
        }
    }

    /// <summary>
    /// Wrapper class for the JsonSerializerSettings class which is used to serialize / deserialize a message class
    /// </summary>
    public class MessageEncoder<MessageType> : MessageEncoderBase
    {
        public string MessageToString(MessageType TheMessage,
                                      List<Assembly> TheSearchAssemblies)
        {
            return JsonConvert.SerializeObject(TheMessage, GetSerializerSettings(TheSearchAssemblies));
        }

        public MessageType StringToMessage(string TheMessage,
                                           List<Assembly> TheSearchAssemblies)
        {
            try
            {
                // The target type comes from MessageType, but type names inside the text are still
                // resolved through the binder.
                return JsonConvert.DeserializeObject<MessageType>(TheMessage, GetSerializerSettings(TheSearchAssemblies));
            }
            catch (Exception _Exc)
            {
                Interaction.MsgBox("Unable to deserialize the following message to " + typeof(MessageType).FullName + ":" + "\r\n" + "\r\n" + TheMessage);
                throw _Exc;
            }
        }
    }

    /// <summary>
    /// Wrapper class for the JsonSerializerSettings class which is used to serialize / deserialize a message class
    /// </summary>
    public class MessageEncoderBase
    {
        /// <summary>
        /// A custom binder that searches the passed assemblies for the deserialized type
        /// </summary>
        protected class ScoreboardSerializationBinder : SerializationBinder
        {
            /// <summary>
            /// May be null, in which case only the Type.GetType lookups run.
            /// </summary>
            private List<Assembly> m_oSearchAssemblies;

            public ScoreboardSerializationBinder(List<Assembly> TheSearchAssemblies)
            {
                m_oSearchAssemblies = TheSearchAssemblies;
            }

            /// <summary>
            /// The assemblies to look for the passed type
            /// </summary>
            public List<Assembly> SearchAssemblies
            {
                get
                {
                    return m_oSearchAssemblies;
                }
                set
                {
                    m_oSearchAssemblies = value;
                }
            }

            public override void BindToName(Type serializedType, out string assemblyName, out string typeName)
            {
                // Only the simple assembly name is written, without version or culture, so the
                // receiver resolves it against whatever build it has loaded.
                assemblyName = serializedType.Assembly.GetName().Name;
                typeName = serializedType.FullName;
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                Type _Type;

                if (m_oSearchAssemblies != null)
                {
                    // The first search assembly that contains a passing type wins, so list order
                    // decides between assemblies that define the same full name.
                    foreach (Assembly _Assembly in m_oSearchAssemblies)
                    {
                        _Type = _Assembly.GetType(typeName);
                        if (_Type != null && IsMessageType(_Type))
                        {
                            return _Type;
                        }
                    }
                }

                // Without an assembly name, Type.GetType looks only in the calling assembly and
                // the core library.
                _Type = Type.GetType(typeName);
                if (_Type != null && IsMessageType(_Type))
                {
                    return _Type;
                }

                _Type = Type.GetType(typeName + ", " + assemblyName);
                if (_Type != null && IsMessageType(_Type))
                {
                    return _Type;
                }

                // An unresolved or rejected type aborts the whole deserialization.
                throw new Exception("Unable to resolve type for \"" + typeName + ", " + assemblyName + "\"");
            }

            /// <summary>
            /// Whether the type belongs to the scoreboard messages or is a basic type / collection of them
            /// </summary>
            private bool IsMessageType(Type TheType)
            {
                if (TheType.IsArray)
                {
                    // Arrays are judged by their element type. For example, int[][] recurses twice
                    // and passes because int is primitive.
                    return IsMessageType(TheType.GetElementType());
                }

                // A closed generic passes only if every argument passes and its definition passes
                // too. For List<string>, string passes, and the definition List<> is then checked
                // by assembly.
                if (TheType.IsGenericType && !TheType.IsGenericTypeDefinition)
                {
                    foreach (Type _Argument in TheType.GetGenericArguments())
                    {
                        if (!IsMessageType(_Argument))
                        {
                            return false;
                        }
                    }
                    TheType = TheType.GetGenericTypeDefinition();
                }

                if (TheType.IsPrimitive || TheType.IsEnum || TheType == typeof(string))
                {
                    return true;
                }

                Assembly _TypeAssembly = TheType.Assembly;
                // Any type defined in this assembly or in a search assembly is accepted, including
                // classes.
                if (_TypeAssembly == typeof(MessageEncoderBase).Assembly ||
                    (m_oSearchAssemblies != null && m_oSearchAssemblies.Contains(_TypeAssembly)))
                {
                    return true;
                }

                // From the assembly that defines object, only value types and open generic
                // definitions pass. Other reference types from that assembly are rejected.
                return _TypeAssembly == typeof(object).Assembly && (TheType.IsValueType || TheType.IsGenericTypeDefinition);
            }
        }

        protected JsonSerializerSettings GetSerializerSettings(List<Assembly> TheSearchAssemblies)
        {
            var _Settings = new JsonSerializerSettings();
            // TypeNameHandling.All writes and reads a $type entry for every object and collection,
            // which is what sends the binder through both BindToName and BindToType.
            _Settings.TypeNameHandling = TypeNameHandling.All;
            _Settings.Binder = new ScoreboardSerializationBinder(TheSearchAssemblies);
            return _Settings;
        }
    }
}
