/*
 * Declares an empty class whose constructor does nothing.
 */
namespace velveRio.lib
{
    class TTSUtils
    {
        public TTSUtils()
        {
        }
    }
}
