namespace GooglePlayGames.BasicApi {
    /// <summary>
    /// Receives an incoming multiplayer invitation along with the shouldAutoAccept flag. In
    /// OnStateLoadedListener below, every callback also gets slot to say which saved state it
    /// refers to; its existing docs do not describe that parameter.
    /// </summary>
    public delegate void InvitationReceivedDelegate(
        GooglePlayGames.BasicApi.Multiplayer.Invitation invitation,
        bool shouldAutoAccept);

    /// <summary>
    /// Callback delegate for State loading/saving methods.
    /// </summary>
    public interface OnStateLoadedListener {

        /// <summary>
        /// Called when a loadState operation is done.  If success is false, the
        /// data paramater may be null. Note that a success value of true
        /// does not guarantee valid data.
        /// </summary>
        /// <param name='success'>Success flag.</param>
        /// <param name='data'>Data.</param>
        void OnStateLoaded(bool success, int slot, byte[] data);

        /// <summary>
        /// Called when a loadState operation finds that the local state has a higher
        /// version number than the saved state.  The implementation may choose which
        /// state to return as the current state.  By default, the server state will
        /// be returned.
        /// </summary>
        /// <param name='localData'>Local data.</param>
        /// <param name='serverData'>Server data.</param>
        byte[] OnStateConflict(int slot, byte[] localData, byte[] serverData);

        /// <summary>
        /// Called when a saveState operation is completed.  Upon failure,
        /// saving may be retried, which will result in another callback to this
        /// function.
        /// </summary>
        /// <param name='success'>Success flag.</param>
        void OnStateSaved(bool success, int slot);
    }
}
