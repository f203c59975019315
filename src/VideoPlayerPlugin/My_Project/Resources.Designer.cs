namespace GALRARIX.OptionsModularUI.My.Resources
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
                    resourceMan = new global::System.Resources.ResourceManager("GALRARIX.OptionsModularUI.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }

            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap PencilAngled_16xLG
        {
            get
            {
                object obj = ResourceManager.GetObject("PencilAngled_16xLG", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap action_Cancel_16xMD
        {
            get
            {
                object obj = ResourceManager.GetObject("action_Cancel_16xMD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap eye_16xLG
        {
            get
            {
                object obj = ResourceManager.GetObject("eye_16xLG", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Copy_6524
        {
            get
            {
                object obj = ResourceManager.GetObject("Copy_6524", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SortAscending_275
        {
            get
            {
                object obj = ResourceManager.GetObject("SortAscending_275", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap action_add_16xLG
        {
            get
            {
                object obj = ResourceManager.GetObject("action_add_16xLG", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ListRepresentationColumn
        {
            get
            {
                object obj = ResourceManager.GetObject("ListRepresentationColumn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ListRepresentationRow
        {
            get
            {
                object obj = ResourceManager.GetObject("ListRepresentationRow", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
