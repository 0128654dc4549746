using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui
{
    /// <summary>
    /// Localized texts of the suite's assemblies. Each assembly embeds its texts in a resource whose name ends in
    /// "MuiResource"; the neutral (English) texts answer where the current language has none.
    /// </summary>
    public static class Localization
    {
        private static readonly ConcurrentDictionary<Assembly, ResourceManager[]> ResourceManagers =
            new ConcurrentDictionary<Assembly, ResourceManager[]>();

        /// <summary>
        /// The current language code, for example "en" or "de".
        /// </summary>
        public static string Language { get; set; } = "en";

        /// <summary>
        /// The text of the code from the calling assembly's resources; the code itself when it has none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string code)
        {
            return GetString(Assembly.GetCallingAssembly(), code, code, null, false, false);
        }

        /// <summary>
        /// The text of the code from the assembly's resources, in the language given (null: the current language).
        /// </summary>
        /// <param name="defaultValue">Returned when the code has no text, unless <paramref name="codeWhenMissing"/>.</param>
        /// <param name="ignoreCase">Whether the code is looked up regardless of case.</param>
        /// <param name="codeWhenMissing">Whether the code itself is returned when it has no text.</param>
        public static string GetString(Assembly assembly, string code, string defaultValue, string language, bool ignoreCase, bool codeWhenMissing)
        {
            if (!string.IsNullOrEmpty(code))
            {
                var culture = GetCulture(language ?? Language);
                foreach (var resourceManager in ResourceManagers.GetOrAdd(assembly, FindResourceManagers))
                {
                    resourceManager.IgnoreCase = ignoreCase;
                    var text = resourceManager.GetString(code, culture);
                    if (text != null)
                    {
                        return text;
                    }
                }
            }
            return codeWhenMissing ? code : defaultValue;
        }

        /// <summary>
        /// Replaces the text of each control in the tree that is a code of the container's assembly with its text.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            SetControlText(container, container.GetType().Assembly);
        }

        private static void SetControlText(Control control, Assembly assembly)
        {
            var text = GetString(assembly, control.Text, null, null, false, false);
            if (text != null)
            {
                control.Text = text;
            }
            foreach (Control child in control.Controls)
            {
                SetControlText(child, assembly);
            }
        }

        private static ResourceManager[] FindResourceManagers(Assembly assembly)
        {
            const string extension = ".resources";
            return assembly.GetManifestResourceNames()
                .Where(name => name.EndsWith("MuiResource" + extension))
                .Select(name => new ResourceManager(name.Substring(0, name.Length - extension.Length), assembly))
                .ToArray();
        }

        private static CultureInfo GetCulture(string language)
        {
            try
            {
                return CultureInfo.GetCultureInfo(language);
            }
            catch (CultureNotFoundException)
            {
                return CultureInfo.InvariantCulture;
            }
        }
    }
}
