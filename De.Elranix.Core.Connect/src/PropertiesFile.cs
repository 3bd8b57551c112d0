/*
 * Parses a simple key=value text file into a NameValueCollection. Read opens the file with the
 * system's default encoding, trims each line, drops comment and section lines, splits at the first
 * '=' and stores the pair, a later duplicate key overwriting an earlier one.
 */
using System;
using System.IO;
using System.Collections.Specialized;
using System.Text;

namespace De.Elranix.Core.Connect
{
    /// <summary>
    /// Liest eine Datei im "Properties"-Format ein, die wie folgt aufgebaut ist:
    /// Zeilen, die mit # oder [ beginnen, werden übergangen, jede andere Zeile
    /// besteht aus einer Name-Wert-Zuordnung der Form "NAME=Wert ...".
    /// </summary>
    public class PropertiesFile
    {
        /// <summary>
        /// Liest eine Datei mit Property-Angaben ein.
        /// </summary>
        /// <param name="fileName"> Datei im "Properties"-Format </param>
        /// <returns> Name-Wert-Paare aus der Datei 'fileName' </returns>
        public static NameValueCollection Read(string fileName)
        {
            // A null or empty name is rejected up front; a missing file surfaces as the exception
            // from the StreamReader constructor.
            if (fileName == null || fileName.Length == 0)
                throw new System.ArgumentNullException("Dateiname", "Der erforderliche Parameter wurde nicht angegeben.");
            NameValueCollection properties = new NameValueCollection();
            using (StreamReader reader = new StreamReader(fileName, Encoding.Default))
            {
                string line, key, value;
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.StartsWith("#") || line.StartsWith("["))
                        continue;
                    // Only the first '=' separates key from value, so "URL=a=b" yields key URL and
                    // value a=b.
                    int delimiter = line.IndexOf('=');
                    // Blank lines and lines without '=' give -1 and are skipped, as are lines
                    // starting with '=', which give 0.
                    if (delimiter <= 0)
                        continue;
                    // A key that still contains a space or tab after trimming is dropped as a
                    // whole, e.g. "A B=1" is skipped, while "NAME =  Wert" becomes NAME with Wert.
                    if ((key = line.Substring(0, delimiter).TrimEnd()).Length == 0 || key.IndexOf(' ') >= 0 || key.IndexOf('\t') >= 0)
                        continue;
                    value = line.Substring(delimiter + 1, line.Length - delimiter - 1).TrimStart();
                    // Set replaces any earlier value, so the last occurrence of a key wins.
                    properties.Set(key, value);
                }
            }
            return properties;
        }
    }
}
