using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Reflection;
using Microsoft.Win32;

/// <summary>
/// CALLER OBJECTIVE:
/// Used to retrieve Facebook Application Localized Text Strings and Locale Details
/// ENSURE "ApiLang.xml" IS PRESENT IN THE DIRECTORY PATH OF ASSEMBLY
///
/// USAGE:
///    1. Instantiate object via a parameterless constructor, which gets the user's preferred language
///    2. Call GetString to retrieve a string based on the identifier passed in.
/// </summary>
namespace Facebook.ApiLang
{
    public class LangApi
    {
        // callers obtain a langauge id, read from LangApi
        // LangApi can read/write languageprefs registry

        /// <summary>
        /// Name of Facebook Language file (in the file system)
        /// </summary>
        private const string CSTR_apilangxml = "ApiLang.xml";

        private const string default_filename = "35452D58_manila";

        /// <summary>
        /// Path of Facebook Language file (in the file system)
        /// </summary>
        private const string CSTR_PathLangFile = @"\Windows\";

        /// <summary>
        /// Name of registry key where language settings is stored
        /// </summary>
        private const string CSTR_CURegistryKey_Facebook = @"Software\BRARIBEX\Manila";

        /// <summary>
        /// Name of registry subkey for the language setting name
        /// </summary>
        private const string CSTR_RegistryName_LangFile = "Facebook.LangFile";

        /// <summary>
        /// Filename of current locale
        /// </summary>
        private string locale_filename;

        /// <summary>
        /// Locale of current language
        /// </summary>
        private string locale_current;

        /// <summary>
        /// A flag used internally to indicate whether the language file was found
        /// </summary>
        public bool langfile_present;

        /// <summary>
        /// A flag used internally to indicate success
        /// </summary>
        public bool langfile_valid;

        /// <summary>
        /// A flag used internally to indicate whether the default locale matched the system, or if it was set by the application
        /// </summary>
        public bool locale_matchdevice;

        /// <summary>
        /// A list of locale ids
        /// </summary>
        public static List<string> lang_locale;

        /// <summary>
        /// A list of human-readable descriptions of the locales
        /// Order should match lang_locale
        /// </summary>
        public static List<string> lang_desc;

        /// <summary>
        /// A list of filenames associated with each locale
        /// Order should match lang_locale
        /// </summary>
        private static List<string> lang_filename;

        /// <summary>
        /// A list of id values used to obtain text.
        /// </summary>
        private List<string> ids_value = new List<string>();

        /// <summary>
        /// A list of strings localized to the appropriate language, based on ids_value.
        /// </summary>
        private List<string> ids_text = new List<string>();

        /// <summary>
        /// This parameterless constructor determines the language based on user preferences
        /// </summary>
        public LangApi()
        {
            // determine and set application locale
            locale_current = GetLocale();

            if (locale_current == "")
            {
                locale_current = GetDeviceLocale();
                locale_matchdevice = true;
            }
            else locale_matchdevice = false;

            // convert to filename
            locale_filename = langlocale_to_filename(locale_current);

            // populate the lookup tables
            generate_translation();
        }

        /// <summary>
        /// This constructor determines the language based on user preferences and loads only the required text
        /// </summary>
        public LangApi(List<string> requiredText)
        {
            // determine and set application locale
            locale_current = GetLocale();

            if (locale_current == "")
            {
                locale_current = GetDeviceLocale();
                locale_matchdevice = true;
            }
            else locale_matchdevice = false;

            // convert to filename
            locale_filename = langlocale_to_filename(locale_current);

            // populate the lookup tables
            generate_translation(requiredText);
        }

        /// <summary>
        /// This parameterized constructor checks the specified language exists and populates the required text into the lookup tables
        /// </summary>
        public LangApi(string locale_required)
        {
            if (locale_required == "")
            {
                locale_required = GetDeviceLocale();
                locale_matchdevice = true;
            }
            else locale_matchdevice = false;

            locale_filename = langlocale_to_filename(locale_required);

            // populate lookup table
            generate_translation();
        }

        /// <summary>
        /// Returns language-specific text with properly encoded characters
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public string GetString(string ids)
        {
            int ctr = 0;
            while (ctr < ids_text.Count)
            {
                if (ids == ids_value[ctr])
                    return ids_text[ctr];
                ctr++;
            }
            return ids;
        }

        /// <summary>
        /// Returns whether the current language file has the passed in ID string.
        /// If this function returns false, some other langauge file may have the requested string.
        /// If this function returns false, the requested string will not be available.
        /// </summary>
        /// <param name="ids">The string to search for, in the current language file.</param>
        /// <returns>True if the passed in ID string was found.</returns>
        public bool CheckString(string ids)
        {
            if (ids != GetString(ids))
                return true;
            return false;
        }

        /// <summary>
        /// Return user's preferred language, in locale format (in the list of available Facebook language files on this device, or the default locale otherwise)
        /// </summary>
        public static string GetLocale()
        {
            string tmp_string = read_languagekey();

            string tmp_locale = langfilename_to_locale(tmp_string);
            return tmp_locale.ToLower();
        }

        /// <summary>
        /// Returns the Device Language in the appropriate locale
        /// </summary>        
        public static string GetDeviceLocale()
        {
            string tmp_string = System.Globalization.CultureInfo.CurrentCulture.ToString();
            return tmp_string.ToLower();
        }

        /// <summary>
        /// Sets the requested locale, pending its existence in lang_locale
        /// </summary>
        /// <param name="locale">Requested locale, in locale format, ie en-us</param>
        public static void SetLocale(string locale)
        {
            string tmp_filename = langlocale_to_filename(locale);
            write_languagekey(tmp_filename);
        }

        /// <summary>
        /// Open the registry key specified by CSTR_CURegistryKey_Facebook. Pull out the string that's on the end of that key, minus the path info.
        /// Return the filename, or, nothing if the specified registry key or key name don't exist.
        /// </summary>
        /// <returns></returns>
        private static string read_languagekey()
        {
            string tmp_filename;

            RegistryKey rkey = Registry.CurrentUser.OpenSubKey(CSTR_CURegistryKey_Facebook, false);

            if (rkey == null)
                return "";

            tmp_filename = rkey.GetValue(CSTR_RegistryName_LangFile, "").ToString();
            rkey.Close();
            rkey = null;

            return tmp_filename.ToLower();
        }

        /// <summary>
        /// Open the registry key specified by CSTR_CURegistryKey_Facebook. Write the key name "Facebook.LangFile, with the value "filename" to the registry.
        /// </summary>
        /// <param name="filename"></param>
        private static void write_languagekey(string filename)
        {
            RegistryKey rkey = Registry.CurrentUser.OpenSubKey(CSTR_CURegistryKey_Facebook, true);

            if (rkey == null)
                rkey = Registry.CurrentUser.CreateSubKey(CSTR_CURegistryKey_Facebook);
            rkey.SetValue(CSTR_RegistryName_LangFile, filename, RegistryValueKind.String);
            rkey.Close();
            rkey = null;
        }


        /// <summary>
        /// This function will examine the Facebook Language file in the file system and put the contents into collections.
        /// If it's not there, a built-in default list is used.
        /// </summary>
        public static void populate_langfilelist()
        {
            // Determine assembly path
            string tmp_assemblypath;
            Assembly tmp_assembly = Assembly.GetExecutingAssembly();
            tmp_assemblypath = tmp_assembly.ManifestModule.FullyQualifiedName.Replace(tmp_assembly.ManifestModule.Name, "");

            try
            {
                lang_locale = new List<string>();
                lang_desc = new List<string>();
                lang_filename = new List<string>();

                StreamReader tmpfile = new StreamReader(tmp_assemblypath + CSTR_apilangxml);
                XmlDocument xmllangfile = new XmlDocument();
                xmllangfile.XmlResolver = null;
                xmllangfile.Load(tmpfile);
                XmlNodeList xmlNL_I = xmllangfile.GetElementsByTagName("langcode"); // loop thru each element
                int ctr = 0;

                while (ctr < xmlNL_I.Count)
                {
                    XmlAttributeCollection attr_collection = xmlNL_I[ctr].Attributes;

                    lang_locale.Add(attr_collection[0].Value);
                    lang_desc.Add(xmlNL_I[ctr].FirstChild.InnerText);
                    lang_filename.Add(xmlNL_I[ctr].LastChild.InnerText);
                    ctr++;
                }
            }

            catch
            {
                List<string> locales = new List<string>();
                locales.Add("en-gb");
                locales.Add("en-us");
                locales.Add("de-de");
                locales.Add("pt-pt");
                locales.Add("es-es");
                locales.Add("fr-fr");
                locales.Add("cs-cz");
                locales.Add("it-it");
                locales.Add("zh-tw");
                locales.Add("no-no");
                lang_locale = locales;

                List<string> descriptions = new List<string>();
                descriptions.Add("Lang");
                descriptions.Add("Lang");
                descriptions.Add("Lang");
                descriptions.Add("Lang");
                descriptions.Add("Lang");
                descriptions.Add("Lang");
                descriptions.Add("Lang");
                descriptions.Add("Lang");
                descriptions.Add("Lang");
                descriptions.Add("Lang");
                lang_desc = descriptions;

                List<string> files = new List<string>();
                files.Add(default_filename);
                files.Add("5470CE36_manila");
                files.Add("0431A004_manila");
                files.Add("1FED11F0_manila");
                files.Add("24a3de40_manila");
                files.Add("3abb2ec0_manila");
                files.Add("0CA4B866_manila");
                files.Add("0074C4D4_manila");
                files.Add("7E83165A_manila");
                files.Add("44D8781A_manila");

                lang_filename = files;
            } //catch
        }

        /// <summary>
        /// This parameterless overload sets up ID/String pairs internally
        /// </summary>
        private void generate_translation()
        {
            try
            {
                // load XMl document

                if (File.Exists(CSTR_PathLangFile + locale_filename))
                    langfile_present = true;
                else
                {
                    locale_filename = default_filename;
                    locale_matchdevice = false;
                    langfile_present = false;
                }

                StreamReader tmpfile = new StreamReader(CSTR_PathLangFile + locale_filename);
                XmlDocument xmllangfile = new XmlDocument();
                xmllangfile.XmlResolver = null;
                xmllangfile.Load(tmpfile);
                XmlNodeList xmlNL_I = xmllangfile.GetElementsByTagName("trans-unit"); // loop thru each element
                int ctr = 0;

                while (ctr < xmlNL_I.Count)
                {
                    XmlAttributeCollection attr_collection = xmlNL_I[ctr].Attributes;

                    ids_value.Add(attr_collection[0].Value);
                    ids_text.Add(xmlNL_I[ctr].FirstChild.InnerText);
                    ctr++;
                }

                langfile_valid = true;
            }

            catch
            {
                langfile_valid = false;
            }
        }

        /// <summary>
        /// This parameterized overload will populate lookup tables with specified rows.
        /// The rows to populate are identified by string identifier
        /// </summary>
        private void generate_translation(List<string> requiredText)
        {
            try
            {
                // Check language file exists
                if (File.Exists(CSTR_PathLangFile + locale_filename))
                {
                    langfile_present = true;
                }

                else
                {
                    locale_filename = default_filename;
                    locale_matchdevice = false;
                    langfile_present = false;
                }

                StreamReader tmpfile = new StreamReader(CSTR_PathLangFile + locale_filename);
                XmlDocument xmllangfile = new XmlDocument();
                xmllangfile.XmlResolver = null;
                xmllangfile.Load(tmpfile);
                XmlNodeList xmlNL_I = xmllangfile.GetElementsByTagName("trans-unit"); // loop thru each element
                int ctr = 0;
                XmlAttributeCollection attr_collection;


                while (ctr < xmlNL_I.Count)
                {
                    attr_collection = xmlNL_I[ctr].Attributes;

                    for (int x = 0; x < requiredText.Count; x++)
                    {
                        if (requiredText[x] == attr_collection[0].Value)
                        {
                            ids_value.Add(attr_collection[0].Value);
                            ids_text.Add(xmlNL_I[ctr].FirstChild.InnerText);
                        }
                    }

                    ctr++;
                }

                langfile_valid = true;
            } //try
            catch { langfile_valid = false; }
        }

        /// <summary>
        /// Takes a locale-format (three-part locale value) and returns the associated filename used in mapping localized strings.
        /// </summary>
        /// <param name="locale">ISO/IEC TC 1 locale</param>
        /// <returns></returns>
        public static string langlocale_to_filename(string locale)
        {
            string returnstring;
            if (lang_locale == null)
            {
                populate_langfilelist();
            }

            // enumeration
            for (int enlocale = 0; enlocale < lang_locale.Count; enlocale++)
            {
                if (lang_locale[enlocale].Equals(locale, StringComparison.CurrentCultureIgnoreCase))
                {
                    returnstring = lang_filename[enlocale];
                    return returnstring.ToLower();
                }
            }
            return "";
        }

        /// <summary>
        /// Takes a filename ID, and returns the ISO/IEC TC-1 locale of the language file.
        /// </summary>
        /// <param name="filename">Unique identifier of the language file</param>
        public static string langfilename_to_locale(string filename)
        {
            string locale;
            if (lang_locale == null)
            {
                populate_langfilelist();
            }

            // enumeration
            for (int enlocale = 0; enlocale < lang_filename.Count; enlocale++)
            {
                if (lang_filename[enlocale].Equals(filename, StringComparison.CurrentCultureIgnoreCase))
                {
                    locale = lang_locale[enlocale];
                    return locale.ToLower();
                }
            }
            return "";
        }
    }
}
