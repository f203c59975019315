namespace GALRARIX.Options.My.Resources
{
    ///Strongly Typed Resource Builder
    ///Automatic generated Class - do not modify
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    internal sealed class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                    resourceMan = new global::System.Resources.ResourceManager("GALRARIX.Options.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }

            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap action_Cancel_16xMD
        {
            get
            {
                object obj = ResourceManager.GetObject("action_Cancel_16xMD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Clear_HighRes
        {
            get
            {
                object obj = ResourceManager.GetObject("Clear_HighRes", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap GlyphUp
        {
            get
            {
                object obj = ResourceManager.GetObject("GlyphUp", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap GlyphDown
        {
            get
            {
                object obj = ResourceManager.GetObject("GlyphDown", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap GlyphUp2_HighRes
        {
            get
            {
                object obj = ResourceManager.GetObject("GlyphUp2_HighRes", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap GlyphDown2_HighRes
        {
            get
            {
                object obj = ResourceManager.GetObject("GlyphDown2_HighRes", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
