namespace GALRARIX.HttpRemote2.My.Resources
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute(), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    internal sealed class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("GALRARIX.HttpRemote2.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   The styles and the command script every served page includes in its head.
        /// </summary>
        internal static string library_head
        {
            get
            {
                return ResourceManager.GetString("library_head", resourceCulture);
            }
        }

        /// <summary>
        ///   The status line and its script every served page includes at the end of its body.
        /// </summary>
        internal static string library_body_end
        {
            get
            {
                return ResourceManager.GetString("library_body_end", resourceCulture);
            }
        }
    }
}
