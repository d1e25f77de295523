/*
 * Reads a text resource embedded in the executing assembly, named by prefixing
 * "ConstructionDataManager.Resources." to the given name, and returns it either as one string or
 * as an array of lines.
 */
using System.Text;
using System.Reflection;
using System.IO;
using System.Collections;

namespace ConstructionDataManager.Resources
{
    public class ResourceHelper
    {
        public static string GetLanguageString(string name)
        {
            // Lines are appended with no separator, so line breaks are lost: a resource holding
            // "ab" then "cd" yields "abcd".
            StringBuilder textBuilder = new StringBuilder();
            // If no resource has that name, GetManifestResourceStream returns null and the
            // StreamReader constructor throws ArgumentNullException.
            using (StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(
            "ConstructionDataManager.Resources." + name)))
            {
                string line = null;
                while ((line = sr.ReadLine()) != null)
                {
                    textBuilder.Append(line);
                }
            }
            return textBuilder.ToString();
        }

        public static string[] GetLanguageStringArray(string name)
        {
            ArrayList textBuilder = new ArrayList();
            using (StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(
            "ConstructionDataManager.Resources." + name)))
            {
                string line = null;
                while ((line = sr.ReadLine()) != null)
                {
                    textBuilder.Add(line);
                }
            }
            // An empty resource gives an empty array.
            return (string[])textBuilder.ToArray(typeof(string));
        }
    }
}
