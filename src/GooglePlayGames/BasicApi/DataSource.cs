namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Data source (for reading data such as game state, events, quests, etc).
    /// </summary>
    public enum DataSource : int
    {
        /// <summary>
        /// Read the cache, or the network if the data is not available. Recommended
        /// if you will be accessing the data only for rendering purposes.
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        /// Read from the network only. Recommended if you need the most up-to-date
        /// data available.
        /// </summary>
        ReadNetworkOnly = 1,
    }
}
