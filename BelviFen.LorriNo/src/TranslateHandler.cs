/*
 * Maps a key string to its translated text.
 */
namespace BelviFen.LorriNo
{
    public delegate string TranslateHandler(string key);
}
