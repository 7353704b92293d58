namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Visibility of an <see cref="IEvent"/> on the client.
    /// </summary>
    public enum EventVisibility : int
    {
        /// <summary>
        /// The event should be hidden from users.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// The event should be revealed to users.
        /// </summary>
        Revealed = 2,
    };
}
