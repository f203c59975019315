/*
 * Expands include directives in page text. ProcessContent finds every directive with a regular
 * expression and asks GetContentForToken for each token name. That method uses content registered
 * through the indexer. If none is registered, it falls back to the TokenContentRequested event,
 * which starts from the directive's own text. The constructor creates the dictionary and then
 * registers the two library tokens, so they always resolve unless overwritten.
 */
using Microsoft.VisualBasic;

namespace GALRARIX.HttpRemote2
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;


    /// <summary>
    /// This class holds the content associated with tokens.
    /// </summary>
    public class ContentTokenHandler
    {
        // Our content tokens
        private Dictionary<string,ITokenContent> m_oTokenContents;


        #region Events ..............................
        
        /// <summary>
        /// Delegate for returning a dynamically generated content string for a token
        /// </summary>
        /// <param name="Token">The token</param>
        /// <param name="Content">The content which the event handler will return; should be populated with the default content for the token</param>
        private delegate void TokenDelegate(string Token, ref string Content);

        /// <summary>
        /// Raised when content is accessed by token, but there is no TokenContent associated with that token.
        /// </summary>
        public event TokenContentRequestedEventHandler TokenContentRequested;
        /// <summary>
        /// Content arrives holding the whole unexpanded directive; a handler that leaves it alone
        /// keeps the directive in the output.
        /// </summary>
        public delegate void TokenContentRequestedEventHandler(string Token, ref string Content);
        
        #endregion
        
        
        /// <summary>
        /// Returns or sets the content associated with the specified token.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("TokenContent")]
        public ITokenContent this[string Token]
        {
            get
            {
                ITokenContent oContent = null;
                // An unknown token yields null rather than an exception; a null Token still makes
                // the Dictionary throw.
                if (m_oTokenContents.TryGetValue(Token, out oContent)) return oContent;
                return null;
            }
            set
            {
                // Assigning to an existing token replaces its content; storing null makes the
                // token act as unregistered.
                m_oTokenContents[Token] = value;
            }
        }


        /// <summary>
        /// Replace any tokens in the content with the actual content that they represent
        /// </summary>
        public string ProcessContent(string Content)
        {
            // For "<?include  library-head  ?>" the group captures " library-head " up to the
            // space before "?>", which is trimmed later; text containing < or > never matches and
            // is left untouched.
            Content = Regex.Replace(Content, "<\\?include ([^<>]+) \\?>", ProcessContentMatchEvaluator);
            return Content;
        }
        
        /// <summary>
        /// Match evaluator delegate for tokens
        /// </summary>
        /// <param name="m">The Match object representing a token and its required resulting content.</param>
        /// <returns>The content for the token matched, or the token itself if not.</returns>
        private string ProcessContentMatchEvaluator(Match m)
        {
            // Protection against incomplete inputs
            if (m.Groups.Count != 2)
            {
                // The match is returned unchanged, so the directive text stays in the output.
                return m.Value;
            }

            // Get the parameter which is the token
            string sToken = m.Groups[1].Value;
            // Trimming lets extra spaces around the name still resolve, as in the example above.
            sToken = Strings.Trim(sToken);

            // Get the default token content
            var sContent = m.Value;

            // Get the content to replace the token with
            sContent = GetContentForToken(sToken, sContent);

            // Return the content to replace the entire match with
            return sContent;
        }
        
        /// <summary>
        /// Gets the content associated with the specified Token
        /// </summary>
        /// <param name="Token">The token to get content for</param>
        /// <param name="DefaultContent">Content which should be displayed if not content is associated with the Token</param>
        /// <returns>The content to be shown</returns>
        private string GetContentForToken(string Token, string DefaultContent)
        {
            // Registered content takes priority; the event is consulted only for tokens with no
            // entry or a null entry.
            ITokenContent oTokenContent = this[Token];
            if (oTokenContent == null)
            {
                string X = DefaultContent;
                // With no subscriber, X stays equal to DefaultContent and the directive is left as
                // it was.
                if (TokenContentRequested != null) TokenContentRequested(Token, ref X);
                return X;
            }
            else
            {
                // Content is fetched on every expansion, so each processed page gets the current
                // result.
                return oTokenContent.GetContent();
            }
        }
        
        /// <summary>
        /// Adds default styles and scripts
        /// </summary>
        private void AddDefaultContent()
        {
            // JavaScript library
            string sContent = My.Resources.Resources.library_head;
            // The resource strings are loaded into TokenContentString objects under the names that
            // page directives use.
            this["library-head"] = new TokenContentString(ref sContent);
            sContent = My.Resources.Resources.library_body_end;
            this["library-body-end"] = new TokenContentString(ref sContent);
        }


        // Constructor
        public ContentTokenHandler()
        {
            // Create the dictionary of TokenContents
            m_oTokenContents = new Dictionary<string, ITokenContent>();
            
            // Default content
            AddDefaultContent();
        }
    }
}
