using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using App.Controls;
using Localization;
using Microsoft.VisualBasic.CompilerServices;

namespace App
{
    /// <summary>
    /// Small helpers shared by every part of the program: translation keys, tokens, temporary
    /// files, downloads, money rounding and text clean-up.
    /// </summary>
    [StandardModule]
    internal sealed class Utilities
    {
        /// <summary>
        /// The key prefix a window or control uses for its translated texts: the full name of its
        /// class (namespace and type name).
        /// </summary>
        internal static string BuildObjectPath(object target)
        {
            return target.GetType().FullName;
        }

        /// <summary>A new unique token of 32 hex digits.</summary>
        internal static string CreateToken()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// A path for a new file in the temporary folder: the prefix, a unique token and the
        /// extension (none when it is null or empty).
        /// </summary>
        internal static string CreateTempFilePath(string prefix, string extension)
        {
            string name = prefix + CreateToken();
            if (!string.IsNullOrEmpty(extension))
            {
                name = name + extension;
            }
            return Path.Combine(Path.GetTempPath(), name);
        }

        /// <summary>
        /// Writes the bytes to a new temporary file with the given extension and returns its path.
        /// The file written by the previous call, when given, is deleted first (a file still in
        /// use is left in place).
        /// </summary>
        internal static string SaveBytesToFile(byte[] data, string extension, string previous)
        {
            if (!string.IsNullOrEmpty(previous) && File.Exists(previous))
            {
                try
                {
                    File.Delete(previous);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            string path = CreateTempFilePath(StringTable.GetText4(), extension);
            File.WriteAllBytes(path, data);
            return path;
        }

        /// <summary>Downloads a resource; more than maxBytes bytes is refused.</summary>
        internal static byte[] DownloadBytes(string url, int maxBytes)
        {
            using (WebClient client = new WebClient())
            {
                byte[] data = client.DownloadData(url);
                if (data.Length > maxBytes)
                {
                    throw new InvalidDataException();
                }
                return data;
            }
        }

        /// <summary>
        /// Downloads a text as UTF-8. Any failure gives an empty text, which the callers treat
        /// as "no answer".
        /// </summary>
        internal static string DownloadText(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = System.Text.Encoding.UTF8;
                    return client.DownloadString(url);
                }
            }
            catch (WebException)
            {
                return StringTable.GetText4();
            }
        }

        /// <summary>
        /// Money rounding: to the given number of decimals, halves away from zero (2.345 gives
        /// 2.35, -2.345 gives -2.35).
        /// </summary>
        internal static decimal RoundDecimal(decimal value, int decimals)
        {
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// RoundDecimal with exactly the given number of decimals kept (0 with 2 decimals is 0.00).
        /// </summary>
        internal static decimal FormatDecimal(decimal value, int decimals)
        {
            return decimal.Parse(RoundDecimal(value, decimals).ToString("F" + decimals.ToString(), System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Numeric text shown with the given number of decimals, rounded like RoundDecimal. Text
        /// that is not a number is returned unchanged.
        /// </summary>
        internal static string FormatNumberDigits(string text, int decimals)
        {
            decimal value;
            if (!decimal.TryParse(text, out value))
            {
                return text;
            }
            return RoundDecimal(value, decimals).ToString("F" + decimals.ToString());
        }

        /// <summary>Text made safe to send as one value of a web request.</summary>
        internal static string NormalizeText(string text)
        {
            return Uri.EscapeDataString(text ?? StringTable.GetText4());
        }

        /// <summary>The word with its first letter upper case and the rest lower case.</summary>
        internal static string CapitalizeWord(string word)
        {
            if (string.IsNullOrEmpty(word))
            {
                return word;
            }
            return word.Substring(0, 1).ToUpper() + word.Substring(1).ToLower();
        }

        /// <summary>
        /// Escapes text for embedding. With forQuery set the text goes between single quotes of a
        /// filter or query (a quote is doubled); otherwise it goes into a markup file (markup
        /// characters are escaped).
        /// </summary>
        internal static string SwapSeparators(string text, bool forQuery)
        {
            if (forQuery)
            {
                return text.Replace("'", "''");
            }
            return System.Security.SecurityElement.Escape(text);
        }

        /// <summary>
        /// The localized text when the language is one of the two Chinese languages and the
        /// localized text is not empty; otherwise the primary text.
        /// </summary>
        internal static string SelectTextOrFallback(string primary, string localized, string language)
        {
            if ((Operators.CompareString(language, StringTable.CachedString290(), false) == 0 || Operators.CompareString(language, StringTable.CachedString291(), false) == 0) && Operators.CompareString(localized, StringTable.GetText4(), false) != 0)
            {
                return localized;
            }
            return primary;
        }

        /// <summary>
        /// From the texts (primary, simplified, traditional): the one for the language when it is
        /// not empty, else the first.
        /// </summary>
        internal static string SelectLocalizedText(string[] texts, string language)
        {
            if (Operators.CompareString(language, StringTable.CachedString291(), false) == 0 && texts[1].Length != 0)
            {
                return texts[1];
            }
            if (Operators.CompareString(language, StringTable.CachedString290(), false) == 0 && texts[2].Length != 0)
            {
                return texts[2];
            }
            return texts[0];
        }

        /// <summary>The tab page that holds the control, or null.</summary>
        internal static CustomTabPage FindParentOfType(Control control)
        {
            Control parent = control.Parent;
            while (parent != null && !(parent is CustomTabPage))
            {
                parent = parent.Parent;
            }
            return (CustomTabPage)parent;
        }

        /// <summary>The program window that holds the control.</summary>
        internal static ScaledForm ResolveTargetObject(Control control)
        {
            return control.FindForm() as ScaledForm;
        }

        /// <summary>
        /// Sorts the items of every list and combo box under the control that asks for sorted
        /// items, so items added before the handle existed are in order too.
        /// </summary>
        internal static void SortDataItems(Control root)
        {
            foreach (Control child in root.Controls)
            {
                ComboBox combo = child as ComboBox;
                if (combo != null && combo.Sorted && combo.DataSource == null)
                {
                    combo.Sorted = false;
                    combo.Sorted = true;
                }
                ListBox list = child as ListBox;
                if (list != null && list.Sorted && list.DataSource == null)
                {
                    list.Sorted = false;
                    list.Sorted = true;
                }
                SortDataItems(child);
            }
        }

        /// <summary>Closes every open window, the last opened first, which ends the program.</summary>
        internal static void CloseAllForms()
        {
            for (int index = Application.OpenForms.Count - 1; index >= 0; index--)
            {
                Application.OpenForms[index].Close();
            }
        }
    }
}
