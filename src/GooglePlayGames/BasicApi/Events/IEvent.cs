namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Event.
    /// </summary>
    public interface IEvent
    {
        /// <summary>
        /// The ID of the event.
        /// </summary>
        /// <value>The ID of the event.</value>
        string Id { get; }

        /// <summary>
        /// Name of the event.
        /// </summary>
        /// <value>The name of the event.</value>
        string Name { get; }

        /// <summary>
        /// Description of the event.
        /// </summary>
        /// <value>The description of the event.</value>
        string Description { get; }

        /// <summary>
        /// Returns the URL for the event image.
        /// </summary>
        /// <value>The event image URL.</value>
        string ImageUrl { get; }

        /// <summary>
        /// Gets the current event count in an unsigned 64-bit integer.
        /// </summary>
        /// <value>The current event count.</value>
        ulong CurrentCount { get; }

        /// <summary>
        /// Gets the event visibility.
        /// </summary>
        /// <value>The event visibility.</value>
        EventVisibility Visibility { get; }
    }
}
