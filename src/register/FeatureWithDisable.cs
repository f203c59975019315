/*
 * Holds a feature's name, an optional detail text and a disabled flag that starts false and can be
 * set later. The one-argument constructor chains to the two-argument one with a null detail. The
 * class also declares a parameterless delegate type, DisableDelegate, which it never invokes
 * itself.
 */
namespace GALRARIX.Registration
{
    internal class FeatureWithDisable
    {
        // Fields
        private bool m_Disabled;
        /// <summary>
        /// This is null when the object is built with only a name.
        /// </summary>
        private string m_sDisableDetail;
        private string m_sFeatureName;

        // Methods
        public FeatureWithDisable(string FeatureName) : this(FeatureName, null)
        {
        }

        public FeatureWithDisable(string FeatureName, string DisableDetail)
        {
            this.m_Disabled = false;
            this.m_sFeatureName = FeatureName;
            this.m_sDisableDetail = DisableDetail;
        }

        // Properties
        public bool Disabled
        {
            get
            {
                return this.m_Disabled;
            }
            set
            {
                this.m_Disabled = value;
            }
        }

        public string DisableDetail
        {
            get
            {
                return this.m_sDisableDetail;
            }
        }

        public string FeatureName
        {
            get
            {
                return this.m_sFeatureName;
            }
        }

        // Nested Types
        public delegate void DisableDelegate();
    }
}
