namespace velveRio.lib
{
    public class ConvertUtils
    {
        /// <summary>
        /// Trims the surrounding white space; null becomes an empty string.
        /// </summary>
        public static string makeRegularString(string text)
        {
            return text == null ? "" : text.Trim();
        }
    }
}
