/*
 * Models an output delimiter that comes from one of four sources: a named common delimiter, free
 * text, a list of character codes, or nothing. DataOutputOptionDelimiter holds the chosen kind
 * plus a value for each kind, and SelectedAsString switches on the kind to build the actual
 * delimiter string. Common delimiters are DataOutputOptionDelimiterCommon instances, each with an
 * id, a name and an array of character codes, and the option finds one by matching CommonId. Code
 * lists hold DataOutputOptionDelimiterCode items whose integer values Strings.Chr turns into
 * characters.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;

namespace GALRARIX.OptionsModular
{
    class DataOutputOptionDelimiter : BaseOptionObject
    {
        private Boolean m_AllowNone;
        private List<DataOutputOptionDelimiterCommon> m_oCommonOptions = new List<DataOutputOptionDelimiterCommon>();

        /// <summary>
        /// The constructor replaces the initial values of DelimiterType, CommonId and Text. Only
        /// Codes keeps its initializer, a list whose default delegate yields one code of 0.
        /// </summary>
        public EnumOption<DelimiterTypeEnum> DelimiterType = new EnumOption<DelimiterTypeEnum>(DelimiterTypeEnum.Common);
        public StringOption CommonId = new StringOption();
        public StringOption Text = new StringOption();
        public DataOutputOptionDelimiterCodeList Codes = new DataOutputOptionDelimiterCodeList();

        public enum DelimiterTypeEnum
        {
            Common,
            Text,
            Codes,
            None,
        }

        /// <summary>
        /// Defaults to the Common kind with an empty CommonId and Text. CommonAsString therefore
        /// returns "" unless some common option has an empty Id.
        /// </summary>
        public DataOutputOptionDelimiter(Boolean TheAllowNone, IEnumerable<DataOutputOptionDelimiterCommon> TheCommonOptions)
            : this(TheAllowNone, TheCommonOptions, DelimiterTypeEnum.Common, "", "")
        { }

        public DataOutputOptionDelimiter(Boolean TheAllowNone, IEnumerable<DataOutputOptionDelimiterCommon> TheCommonOptions, DelimiterTypeEnum DefaultDelimiterType, String DefaultCommonId)
            : this(TheAllowNone, TheCommonOptions, DefaultDelimiterType, DefaultCommonId, "")
        { }

        public DataOutputOptionDelimiter(Boolean TheAllowNone, IEnumerable<DataOutputOptionDelimiterCommon> TheCommonOptions, DelimiterTypeEnum DefaultDelimiterType, String DefaultCommonId, String DefaultText)
        {
            m_AllowNone = TheAllowNone;
            // Copies the given items into the private list, so later changes to the caller's
            // collection do not reach this option. A null collection makes AddRange throw
            // ArgumentNullException.
            m_oCommonOptions.AddRange(TheCommonOptions);
            DelimiterType = new EnumOption<DelimiterTypeEnum>(DefaultDelimiterType);
            CommonId = new StringOption(DefaultCommonId);
            Text = new StringOption(DefaultText);
        }

        #region "Methods and Properties"
        public Boolean AllowNone
        {
            get { return m_AllowNone; }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<DataOutputOptionDelimiterCommon> CommonOptions
        {
            // Returns a read-only wrapper over the live list, so callers cannot add or remove
            // entries through it.
            get { return m_oCommonOptions.AsReadOnly(); }
        }

        public String SelectedAsString
        {
            get
            {
                // Example: with the Common kind and CommonId "comma", the result is the
                // CodesAsString of the common option whose Id is "comma". None and any undefined
                // enum value both give "".
                switch (DelimiterType.Value)
                {
                    case DelimiterTypeEnum.Common:
                        return CommonAsString;
                    case DelimiterTypeEnum.Text:
                        return Text.Value;
                    case DelimiterTypeEnum.Codes:
                        return CodesAsString;
                    case DelimiterTypeEnum.None:
                        return "";
                    default:
                        return "";
                }
            }
        }

        public String CommonAsString
        {
            get
            {
                // Scans the list in order using ordinal string equality. If Ids repeat, the first
                // match wins, and no match yields an empty string.
                foreach (DataOutputOptionDelimiterCommon oCommon in m_oCommonOptions)
                {
                    if (oCommon.Id == CommonId.Value) return oCommon.CodesAsString;
                }
                return "";
            }
        }

        public String CodesAsString
        {
            get
            {
                String sReturn = "";
                if (Codes == null) return "";
                foreach (DataOutputOptionDelimiterCode oCode in Codes)
                {
                    // Each integer becomes one character, so codes 44 and 59 give the
                    // two-character string ",;". An empty list gives "".
                    sReturn += Strings.Chr(oCode.Code.Value);
                }
                return sReturn;
            }
        }
        #endregion
    }

    class DataOutputOptionDelimiterCode : BaseOptionObject
    {
        public IntegerOption Code;

        public DataOutputOptionDelimiterCode()
        {
            Code = new IntegerOption(0);
        }
    }

    class DataOutputOptionDelimiterCodeList : BaseOptionList<DataOutputOptionDelimiterCode>
    {
        public DataOutputOptionDelimiterCodeList()
            : base(delegate()
        {
            List<DataOutputOptionDelimiterCode> oReturn = new List<DataOutputOptionDelimiterCode>();
            DataOutputOptionDelimiterCode oNew;
            oNew = new DataOutputOptionDelimiterCode();
            oNew.Code.Value = 0;
            oReturn.Add(oNew);
            return oReturn;
        })
        { }

        /// <summary>
        /// Lets a caller supply a different default list.
        /// </summary>
        public DataOutputOptionDelimiterCodeList(GetDefaultListDelegate DefaultListDelegate)
            : base(DefaultListDelegate)
        { }
    }

    class DataOutputOptionDelimiterCommon
    {
        private String m_sId;
        private String m_sName;
        private int[] m_iCodes;

        public DataOutputOptionDelimiterCommon(String TheId, String TheName, String TheDelimiter)
            : this(TheId, TheName, StringToCodes(TheDelimiter))
        { }

        public DataOutputOptionDelimiterCommon(String TheId, String TheName, int[] TheCodes)
        {
            m_sId = TheId;
            m_sName = TheName;
            m_iCodes = TheCodes;
        }

        private static int[] StringToCodes(String TheString)
        {
            if (TheString == null) return new int[0];
            // Length - 1 + 1 is the string's length, so every character gets one slot, and an
            // empty string gives an empty array.
            int[] iReturn = new int[TheString.Length - 1 + 1];
            for (int iCounter = iReturn.GetLowerBound(0); iCounter <= iReturn.GetUpperBound(0); iCounter += 1)
            {
                // Strings.Asc turns "," into 44, the value that Strings.Chr turns back into "," in
                // CodesAsString.
                iReturn[iCounter] = Strings.Asc(TheString[iCounter]);
            }
            return iReturn;
        }

        #region "Methods and Properties"
        public String Id
        {
            get { return m_sId; }
        }

        public String Name
        {
            get { return m_sName; }
        }

        public int[] Codes
        {
            // Returns a copy, so callers cannot change the stored codes through it.
            get { return (int[])m_iCodes.Clone(); }
        }

        public String CodesAsString
        {
            get
            {
                String sReturn = "";
                if (m_iCodes == null) return "";
                foreach (int iCode in m_iCodes)
                {
                    sReturn += Strings.Chr(iCode);
                }
                return sReturn;
            }
        }
        #endregion
    }
}
