/*
 * Holds three optional callbacks, for connecting, editing and removing a ProfileScreen, that an
 * owner assigns through the properties. The On methods forward each call to the matching delegate.
 * Each one checks for null first, so calling it with no callback assigned does nothing.
 */
namespace GALRARIX.NetworkScoreboard
{
    class ProfileScreenListCallbacks
    {
        #region Delegates

        public delegate void ConnectionDelegate(ProfileScreen TheProfileScreen);
        /// <summary>
        /// Besides the screen, the edit callback gets the wizard step to open, so the owner can
        /// start editing at that step.
        /// </summary>
        public delegate void EditScreenDelegate(ProfileScreen TheProfileScreen, frmProfileScreenWizard.StepEnum TheSection);
        public delegate void RemoveScreenDelegate(ProfileScreen TheProfileScreen);
        #endregion

        #region Fields

        /// <summary>
        /// Null until the owner assigns a callback; the backing fields are only read through the
        /// properties.
        /// </summary>
        private ConnectionDelegate _ConnectionCallback;
        private EditScreenDelegate _EditScreenCallback;
        private RemoveScreenDelegate _RemoveScreenCallback;

        #endregion

        #region Properties

        public ConnectionDelegate ConnectionCallback { get { return _ConnectionCallback; } set { _ConnectionCallback = value; } }
        public EditScreenDelegate EditScreenCallback { get { return _EditScreenCallback; } set { _EditScreenCallback = value; } }
        public RemoveScreenDelegate RemoveScreenCallback { get { return _RemoveScreenCallback; } set { _RemoveScreenCallback = value; } }
        
        #endregion


    /// <summary>
    /// Reads the delegate once for the check and once for the call, so the call uses whatever value
    /// the property holds at that moment.
    /// </summary>
    public void OnConnection(ProfileScreen TheProfileScreen)
        {
            if (ConnectionCallback != null)
            {
                ConnectionCallback.Invoke(TheProfileScreen);
            }
        }

    public void OnEditScreen(ProfileScreen TheProfileScreen, frmProfileScreenWizard.StepEnum TheSection)
        {
            if (EditScreenCallback != null)
            {
                EditScreenCallback.Invoke(TheProfileScreen,TheSection);
            }
        }

    public void OnRemoveScreen(ProfileScreen TheProfileScreen)
        {
            if (RemoveScreenCallback!=null)
            {
                RemoveScreenCallback.Invoke(TheProfileScreen);
            }
        }

    }
}
