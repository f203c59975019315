namespace GALRARIX.Common.My.Resources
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

        /// 
        ///Returns the cached ResourceManager instance used by this class.
        /// 
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                    resourceMan = new global::System.Resources.ResourceManager("GALRARIX.Common.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// 
        ///    Overrides the current thread's CurrentUICulture property for all
        ///    resource lookups using this strongly typed resource class.
        /// 
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }

            set { resourceCulture = value; }
        }

        /// 
        ///    Looks up a localized resource of type System.Drawing.Bitmap.
        /// 
        internal static global::System.Drawing.Bitmap action_add_16xLG
        {
            get
            {
                object obj = ResourceManager.GetObject("action_add_16xLG", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// 
        ///    Looks up a localized resource of type System.Drawing.Bitmap.
        /// 
        internal static global::System.Drawing.Bitmap arrow_run_16xLG
        {
            get
            {
                object obj = ResourceManager.GetObject("arrow_run_16xLG", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// 
        ///    Looks up a localized resource of type System.Drawing.Bitmap.
        /// 
        internal static global::System.Drawing.Bitmap arrow_run_HighRes
        {
            get
            {
                object obj = ResourceManager.GetObject("arrow_run_HighRes", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// 
        ///    Looks up a localized resource of type System.Drawing.Bitmap.
        /// 
        internal static global::System.Drawing.Bitmap Cart
        {
            get
            {
                object obj = ResourceManager.GetObject("Cart", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// 
        ///    Looks up a localized resource of type System.Drawing.Bitmap.
        /// 
        internal static global::System.Drawing.Bitmap pane_camera_HighRes
        {
            get
            {
                object obj = ResourceManager.GetObject("pane_camera_HighRes", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// 
        ///    Looks up a localized resource of type System.Drawing.Bitmap.
        /// 
        internal static global::System.Drawing.Bitmap Printer
        {
            get
            {
                object obj = ResourceManager.GetObject("Printer", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
