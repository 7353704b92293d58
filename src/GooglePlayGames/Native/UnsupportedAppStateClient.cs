/*
 * Implements AppStateClient so that every call fails: LoadState and UpdateState each throw
 * NotImplementedException carrying the message passed to the constructor.
 */
using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.Native
{
    internal class UnsupportedAppStateClient : AppStateClient
    {
        /// <summary>
        /// Set once at construction and reused by the exceptions from both methods.
        /// </summary>
        private readonly string mMessage;

        internal UnsupportedAppStateClient(string message)
        {
            mMessage = OurUtils.Misc.CheckNotNull(message);
        }

        public void LoadState(int slot, OnStateLoadedListener listener)
        {
            throw new NotImplementedException(mMessage);
        }

        public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener)
        {
            throw new NotImplementedException(mMessage);
        }
    }
}
