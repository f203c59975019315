/*
 * Splits a multipart/form-data request body into named form fields. The constructor reads the
 * boundary from the request's Content-Type header and then walks the body text from one delimiter
 * to the next. Each stretch between delimiters is one part: its header lines give the field name,
 * file name and content type, and its bytes after the first blank line become the value. Parts
 * sharing a name are gathered as several values of one field in Fields, which is fully filled once
 * the constructor returns.
 */
using GALRARIX.HttpConnection;
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Text.RegularExpressions;

namespace GALRARIX.HttpRemote2
{
    class MultipartFormParser
    {
        public class FormField
        {
            List<FormFieldValue> m_oValues;
            string m_sName;

            public FormField()
            {
                m_oValues = new List<FormFieldValue>();
            }

            public string Name
            {
                get { return m_sName; }
                set { m_sName = value; }
            }

            public List<FormFieldValue> Values
            {
                get { return m_oValues; }
            }

        }

        public class FormFieldValue
        {
            string m_sContentType;
            string m_sFileName;
            byte[] m_oValue;

            public FormFieldValue()
            {
            }

            public string ContentType
            {
                get { return m_sContentType; }
                set { m_sContentType = value; }
            }

            public string FileName
            {
                get { return m_sFileName; }
                set { m_sFileName = value; }
            }

            public byte[] Value
            {
                get { return m_oValue; }
                set { m_oValue = value; }
            }

            /// <summary>
            /// Decodes the raw bytes as ASCII, so any byte above 127 comes out as a question mark;
            /// Value must already be set.
            /// </summary>
            public object ValueAsString
            {
                get
                {
                    System.Text.Encoding Enc = System.Text.Encoding.ASCII;
                    return Enc.GetString(m_oValue);
                }
            }
        }

        string m_sHeaderContentType;
        string m_sBody;
        byte[] m_oBodyBytes;

        string m_sBoundary;

        Dictionary<string, FormField> m_oFields;

        public MultipartFormParser(HttpServerRequest Request)
        {
            string HeaderContentType = "";

            // Header names are matched case-insensitively and the first match wins; without a
            // Content-Type header the empty string yields no boundary and so no fields.
            foreach (string k in Request.Headers.Keys)
            {
                string key = Conversions.ToString(k);
                if (string.Equals(key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                {
                    HeaderContentType = Request.Headers[key];

                    break;
                }
            }

            m_sHeaderContentType = HeaderContentType;
            m_sBody = Request.Body;
            m_oBodyBytes = Request.BodyBytes;
            m_oFields = new Dictionary<string, FormField>();

            ParseData();
        }

        public Dictionary<string, FormField> Fields
        {
            get
            {
                return m_oFields;
            }
        }

        private void ParseData()
        {
            int StartAt = 0;
            int PartStart = -1;

            bool IsFirst = true;

            ParseHeaderContentTypeToBoundary();

            // Operators.CompareString treats null as an empty string, so a missing boundary and an
            // empty boundary both end parsing with no fields.
            if (Operators.CompareString(m_sBoundary, "", false) == 0)
            {
                return;
            }

            string BoundaryStart = "--" + m_sBoundary;
            while (StartAt < m_sBody.Length)
            {
                int Idx = m_sBody.IndexOf(BoundaryStart, StartAt);
                if (Idx < 0)
                {
                    break;
                }

                // Each delimiter found closes the part that began after the previous one; text
                // before the first delimiter is never parsed.
                if (PartStart >= 0)
                {
                    ParseDataPart(PartStart, Idx);
                }

                // Skips the delimiter plus two characters, normally its CRLF. From the second
                // delimiter on, the search includes the preceding CRLF, which belongs to the
                // delimiter and not to the part's data. For the body
                // "--B\r\nh\r\n\r\nab\r\n--B--", the first delimiter at 0 starts the part at 5,
                // and the next search finds "\r\n--B" at 12, so the part spans 5 to 12.
                StartAt = Idx + BoundaryStart.Length + "\r\n".Length;
                PartStart = StartAt;

                if (IsFirst == true)
                {
                    BoundaryStart = "\r\n" + BoundaryStart;
                    IsFirst = false;
                }
            }
        }

        /// <summary>
        /// Reads one part's header lines until the blank line, then takes the rest of the part as
        /// its value. Positions found in the body string are used directly as offsets into the body
        /// bytes, so the two must line up one character per byte.
        /// </summary>
        private void ParseDataPart(int PartStartPosition, int PartEndPosition)
        {
            int StartAt = PartStartPosition;
            string FieldName = null;

            FormField ff = null;
            FormFieldValue ffv = new FormFieldValue();


            while (StartAt < PartEndPosition)
            {
                int EndAt = m_sBody.IndexOf("\r\n", StartAt);

                if (EndAt < 0)
                {
                    break;
                }

                int NextStartAt = EndAt + "\r\n".Length;

                if (EndAt == StartAt)
                {
                    // Guards the byte copy; a part reaching past the byte array keeps no value and
                    // is dropped below.
                    if (PartEndPosition > m_oBodyBytes.Length)
                    {
                        break;
                    }

                    // The value runs from just after the blank line to the part's end; in the
                    // example above that is offsets 10 to 12, the two bytes of "ab".
                    byte[] X = new byte[PartEndPosition - NextStartAt - 1 + 1];
                    System.Array.Copy(m_oBodyBytes, NextStartAt, X, 0, PartEndPosition - NextStartAt);
                    ffv.Value = X;
                    break;
                }

                ParseDataPartHeaderLine(m_sBody.Substring(StartAt, EndAt - StartAt), ffv, ref FieldName);

                StartAt = NextStartAt;
            }

            // Parts lacking a name or a value are discarded. Names are dictionary keys with the
            // default case-sensitive comparison, so a repeated name adds another value to the
            // existing field.
            if ((FieldName != null) && (ffv.Value != null))
            {
                if (m_oFields.TryGetValue(FieldName, out ff) == false)
                {
                    ff = new FormField();
                    ff.Name = FieldName;
                    m_oFields[FieldName] = ff;
                }

                ff.Values.Add(ffv);
            }
        }

        private void ParseDataPartHeaderLine(string Line, FormFieldValue FieldValue, ref string FieldName)
        {
            // Accepts a line of the form Header: main-value followed by any number of ;key=value
            // parameters, where group 4 holds unquoted values and group 5 quoted ones. Lines that
            // do not fit this shape, such as a main value containing spaces, are ignored.
            Regex re = new Regex(@"^([^\s:]+):\s*([^\s:;]+)\s*(?:;\s*([^\s;=]+)=(?:([^\s;""]+)|""([^""]*)""))*$");

            Match M = re.Match(Line);
            if (M.Success == false)
            {
                return;
            }

            string Header = M.Groups[1].Value;
            string HeaderMainValue = M.Groups[2].Value;

            string HeaderUc = Strings.UCase(Header);

            if (Operators.CompareString(HeaderUc, "CONTENT-DISPOSITION", false) == 0)
            {
                int i0 = 0;
                // For Content-Disposition: form-data; name="f"; filename="a.txt", group 3 captures
                // name and filename and group 5 captures f and a.txt. Parameter i therefore takes
                // the i-th unquoted capture when it is non-empty, and otherwise the i-th quoted
                // one. Names are compared in upper case, and only name and filename are kept.
                int i1 = M.Groups[3].Captures.Count - 1;
                for (int i = i0; i <= i1; i++)
                {
                    string HeaderUncQual = M.Groups[3].Captures[i].Value;

                    string HeaderValue;
                    if ((i < M.Groups[4].Captures.Count) && (Operators.CompareString(M.Groups[4].Captures[i].Value, "", false) != 0))
                    {
                        HeaderValue = M.Groups[4].Captures[i].Value;
                    }
                    else
                    {
                        if (i < M.Groups[5].Captures.Count)
                        {
                            HeaderValue = M.Groups[5].Captures[i].Value;
                        }
                        else
                        {
                            HeaderValue = "";
                        }
                    }

                    string HeaderUncUc = Strings.UCase(HeaderUncQual);

                    if (Operators.CompareString(HeaderUncUc, "NAME", false) == 0)
                    {
                        FieldName = HeaderValue;
                    }
                    else if (Operators.CompareString(HeaderUncUc, "FILENAME", false) == 0)
                    {
                        FieldValue.FileName = HeaderValue;

                    }
                }
            }
            else if (Operators.CompareString(HeaderUc, "CONTENT-TYPE", false) == 0)
            {
                // Only the main value is stored, so parameters such as charset are dropped.
                FieldValue.ContentType = HeaderMainValue;
            }
        }

        /// <summary>
        /// Sets m_sBoundary to null when the header has no semicolon or no boundary parameter after
        /// the first one. For multipart/form-data; boundary=xyz the unquoted group gives xyz, and a
        /// quoted boundary is taken from group 2 without its quotes.
        /// </summary>
        private void ParseHeaderContentTypeToBoundary()
        {
            int StartAt = 0;

            int EndAt = m_sHeaderContentType.IndexOf(";");
            string ContentType;

            if (EndAt >= 0)
            {


                ContentType = Strings.Trim(m_sHeaderContentType.Substring(StartAt, EndAt - StartAt));

                StartAt = EndAt + 1;

                Regex re = new Regex(@"\s*boundary=(?:([^\s;""]*)|""([^\s;""]*)"")(?:\s+|;|$)");

                Match M = re.Match(m_sHeaderContentType, StartAt);
                if (M.Success == true)
                {
                    if (M.Groups[2].Success == true)
                    {
                        m_sBoundary = M.Groups[2].Value;
                    }
                    else
                    {
                        m_sBoundary = M.Groups[1].Value;
                    }
                }
                else
                {
                    m_sBoundary = null;
                }

            }
            else
            {
                ContentType = Strings.Trim(m_sHeaderContentType);
                m_sBoundary = null;
            }
        }
    }
}
