namespace RalroRa.Revit.FramingExtensions4D.Translation
{
    public interface ITranslationProvider
    {
        /// <summary>Gets Translated value for given key</summary>
        /// <param name="key">Translations key</param>
        /// <returns>Translated value</returns>
        object Translate(string key);
    }
}
