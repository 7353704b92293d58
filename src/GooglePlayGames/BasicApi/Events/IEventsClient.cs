namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Event client interface.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches all events using the specified source and invokes the callback upon
        /// completion.
        /// </summary>
        /// <param name='source'>Source.</param>
        /// <param name='callback'>Callback.</param>
        void FetchAllEvents(DataSource source,
            Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetch the specified event id using source and invokes the callback upon
        /// completion.
        /// </summary>
        /// <param name='source'>Source.</param>
        /// <param name='eventId'>Event identifier.</param>
        /// <param name='callback'>Callback.</param>
        void FetchEvent(DataSource source, string eventId,
            Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the event by the specified step amount.
        /// </summary>
        /// <param name='eventId'>Event identifier.</param>
        /// <param name='stepsToIncrement'>Steps.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
