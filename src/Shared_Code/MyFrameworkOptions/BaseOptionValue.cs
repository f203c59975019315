/*
 * Holds one typed option value with a default and raises ValueChanged only when the value actually
 * changes. It also turns the value into text for storage and back. Subclasses supply only the text
 * form, through SerializeValue and DeserializeValue. Serialize and Deserialize wrap those and add
 * AES encryption when StoreEncrypted is set. Deserialize falls back to the default when the stored
 * object is not a string or cannot be decrypted.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace GALRARIX.OptionsModular
{
    public abstract class BaseOptionValue<ValueType> : IBaseOptionItem
    {
        public delegate void ValueChangedEventHandler(BaseOptionValue<ValueType> sender, ValueType NewValue);

        /// <summary>
        /// SHA-256 of the fixed text gives a 32-byte key, so AES runs with a 256-bit key. Each
        /// closed generic type computes it once, and every type gets the same bytes.
        /// </summary>
        private static readonly byte[] m_oEncryptionKey = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("GALRARIX.OptionsModular.StoreEncrypted"));

        private ValueType m_oValue;
        private ValueType m_oDefaultValue;
        private bool m_StoreEncrypted;

        public event ValueChangedEventHandler ValueChanged;
        protected virtual void OnValueChanged(ValueType NewValue)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, NewValue);
            }
        }

        protected BaseOptionValue(ValueType DefaultValue)
        {
            m_oDefaultValue = DefaultValue;
            m_oValue = DefaultValue;
            m_StoreEncrypted = false;
        }

        public virtual ValueType Value
        {
            get
            {
                return m_oValue;
            }
            set
            {
                // Equal values return before the event. Setting the current value again, or
                // calling SetValueToDefault on an option already at its default, raises nothing.
                if (EqualityComparer<ValueType>.Default.Equals(m_oValue, value))
                {
                    return;
                }
                m_oValue = value;
                OnValueChanged(m_oValue);
            }
        }

        public ValueType DefaultValue
        {
            get
            {
                return m_oDefaultValue;
            }
        }

        public bool StoreEncrypted
        {
            get
            {
                return m_StoreEncrypted;
            }
            set
            {
                m_StoreEncrypted = value;
            }
        }

        protected abstract ValueType DeserializeValue(string TheValue);
        protected abstract string SerializeValue(ValueType TheValue);

        public virtual void SetValueToDefault()
        {
            Value = m_oDefaultValue;
        }

        /// <summary>
        /// Copies by round-tripping through the text form. ValueChanged fires here only if the
        /// copied value differs.
        /// </summary>
        public void Copy(BaseOptionValue<ValueType> Source)
        {
            Deserialize(Source.Serialize());
        }

        public object Serialize()
        {
            string TheValue = SerializeValue(Value);
            if (m_StoreEncrypted)
            {
                TheValue = Encrypt(TheValue);
            }
            return TheValue;
        }

        public void Deserialize(object TheValue)
        {
            // Anything that is not a string, including null, becomes null here and leads to the
            // default.
            string TheString = TheValue as string;
            if ((TheString != null) && m_StoreEncrypted)
            {
                TheString = Decrypt(TheString);
            }

            // Null here means the input was missing, was not a string or could not be decrypted,
            // so the option goes back to DefaultValue.
            if (TheString == null)
            {
                SetValueToDefault();
            }
            else
            {
                Value = DeserializeValue(TheString);
            }
        }

        /// <summary>
        /// Aes.Create makes a fresh random IV on each call, so the same text encrypts differently
        /// each time. The result is the Base64 of the IV followed by the ciphertext.
        /// </summary>
        private static string Encrypt(string TheValue)
        {
            using (Aes TheAes = Aes.Create())
            {
                TheAes.Key = m_oEncryptionKey;
                // Null text is encrypted as the empty string.
                byte[] TheData = Encoding.UTF8.GetBytes(TheValue ?? "");
                byte[] TheCipher = TheAes.CreateEncryptor().TransformFinalBlock(TheData, 0, TheData.Length);
                byte[] TheResult = new byte[TheAes.IV.Length + TheCipher.Length];
                TheAes.IV.CopyTo(TheResult, 0);
                TheCipher.CopyTo(TheResult, TheAes.IV.Length);
                return Convert.ToBase64String(TheResult);
            }
        }

        private static string Decrypt(string TheValue)
        {
            try
            {
                byte[] TheData = Convert.FromBase64String(TheValue);
                using (Aes TheAes = Aes.Create())
                {
                    // BlockSize is 128 bits, so the first 16 bytes are the IV written by Encrypt
                    // and the rest is ciphertext.
                    byte[] TheIV = new byte[TheAes.BlockSize / 8];
                    Array.Copy(TheData, TheIV, TheIV.Length);
                    TheAes.Key = m_oEncryptionKey;
                    TheAes.IV = TheIV;
                    byte[] ThePlain = TheAes.CreateDecryptor().TransformFinalBlock(TheData, TheIV.Length, TheData.Length - TheIV.Length);
                    return Encoding.UTF8.GetString(ThePlain);
                }
            }
            catch (Exception)
            {
                // Bad Base64, data shorter than an IV, or a padding failure all end here as null,
                // which Deserialize treats as no stored value.
                return null;
            }
        }
    }
}
