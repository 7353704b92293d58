namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Response status for callbacks.
    /// </summary>
    public enum ResponseStatus : int
    {
        /// <summary>
        /// Represents a successful operation.
        /// </summary>
        Success = 1,

        /// <summary>
        /// Represents a successful operation that indicates
        /// that the data is stale and a later refresh is required.
        /// </summary>
        SuccessWithStale = 2,

        /// <summary>
        /// Represents an error due to an invalid licence check.
        /// </summary>
        LicenseCheckFailed = -1,

        /// <summary>
        /// Represents a general internal error.
        /// </summary>
        InternalError = -2,

        /// <summary>
        /// Represents an error caused by the user having not yet authorized
        /// the game.
        /// </summary>
        NotAuthorized = -3,

        /// <summary>
        /// Represents an error that occurred due to the client
        /// being out of date and requiring an update.
        /// </summary>
        VersionUpdateRequired = -4,

        /// <summary>
        /// Represents a timeout error.
        /// </summary>
        Timeout = -5,
    }

    /// <summary>
    /// Ui Status for ui operations.
    /// </summary>
    public enum UIStatus : int {
        /// <summary>
        /// Represents a valid state.
        /// </summary>
        Valid = 1,

        /// <summary>
        /// Represents a general internal error.
        /// </summary>
        InternalError = -2,

        /// <summary>
        /// Represents an error caused by the user having not yet authorized
        /// the game.
        /// </summary>
        NotAuthorized = -3,

        /// <summary>
        /// Represents an error that occurred due to the client
        /// being out of date and requiring an update.
        /// </summary>
        VersionUpdateRequired = -4,

        /// <summary>
        /// Represents a timeout error.
        /// </summary>
        Timeout = -5,

        /// <summary>
        /// Represents a user initiated close of the UI.
        /// </summary>
        UserClosedUI = -6,

        /// <summary>
        /// Represents the condition where the ui is busy.
        /// </summary>
        UiBusy = -12,
    }
}
