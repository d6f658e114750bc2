namespace velveRio.lib
{
    public class envConstants
    {
        /// <summary>
        /// iPhone 4 Safari, the agent sent in mobile mode.
        /// </summary>
        public const string IPHONE4 = "Mozilla/5.0 (iPhone; U; CPU iPhone OS 4_0 like Mac OS X; en-us) AppleWebKit/532.9 (KHTML, like Gecko) Version/4.0.5 Mobile/8A293 Safari/6531.22.7";
    }
}
