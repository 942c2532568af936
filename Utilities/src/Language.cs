/*
 * Defines the fixed table of eleven UI languages, each with a display name from StringRes, a
 * culture code, a folder name and a help folder path under the startup folder. The static lookups
 * rebuild that table on every call and match codes or names exactly. SetCulture applies a culture
 * code as the UI culture of the current thread, of threads started later and of
 * NCGUtility.AppCurrentUICulture. The internal initializers prepare a language combo box, either
 * from the language folders found on disk or from the current UI language alone, so the current UI
 * culture should be set before they run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GlobalResource;

namespace Utilities
{

    #region Public Definition

    /// <summary>
    /// Type declaration for language object.
    /// </summary>
    public class Language
    {
        /// <summary>
        /// Read once when the class is first used; both the help folder paths and the folder scan
        /// in InitDefaultLanguageList start from it.
        /// </summary>
        private static string m_langPath = Application.StartupPath;
        private string _name;
        private string _code;
        private string _folderName;
        private string _helpFolderName;
        internal Language(string name, string code, string foldername, string helpname)
        {
            _name = name;
            _code = code;
            _folderName = foldername;
            _helpFolderName = helpname;
        }

        /// <summary>
        /// Gets the language name
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Gets the culture code
        /// </summary>
        public string Code
        {
            get { return _code; }
        }

        /// <summary>
        /// Gets the relative language folder
        /// </summary>
        public string LangFolder
        {
            get { return _folderName; }
        }

        /// <summary>
        /// Unlike LangFolder, which is only the short folder name, this is a full path ending in a
        /// backslash, such as the startup folder followed by \de\.
        /// </summary>
        public string HelpFolder
        {
            get { return _helpFolderName; }
        }

        /// <summary>
        /// Returns the Name of this language object
        /// </summary>
        public override string ToString()
        {
            return _name;
        }

        /// <summary>
        /// Gets the current loaded language list
        /// </summary>
        public static List<Language> Languages
        {
            // A new list of eleven entries is built on every get, so changing the returned list
            // affects no later call, and each lookup below pays for a full rebuild.
            get
            {
                List<Language> langList = new List<Language>();
                Language lang;

                lang = new Language(global::GlobalResource.StringRes.LANGUAGE_EN, "en-US", "en",
                    String.Format("{0}\\en\\", m_langPath));
                langList.Add(lang);

                lang = new Language(global::GlobalResource.StringRes.LANGUAGE_DE, "de-DE", "de",
                   String.Format("{0}\\de\\", m_langPath));
                langList.Add(lang);

                lang = new Language(global::GlobalResource.StringRes.LANGUAGE_JA, "ja-JP", "ja",
                    String.Format("{0}\\ja\\", m_langPath));
                langList.Add(lang);

                // The two Chinese entries have folder names that differ from their codes: zh-CN
                // uses zh-CHS and zh-TW uses zh-CHT.
                lang = new Language(global::GlobalResource.StringRes.LANGUAGE_CN, "zh-CN", "zh-CHS",
                    String.Format("{0}\\zh-CHS\\", m_langPath));  //zh-CHS
                langList.Add(lang);

                lang = new Language(global::GlobalResource.StringRes.LANGUAGE_TW, "zh-TW", "zh-CHT",
                    String.Format("{0}\\zh-CHT\\", m_langPath));  //zh-CHT
                langList.Add(lang);
                lang = new Language(global::GlobalResource.StringRes.LANGUAGE_IT, "it-IT", "it",
                   String.Format("{0}\\it\\", m_langPath));
                langList.Add(lang);

                lang = new Language(global::GlobalResource.StringRes.LANGUAGE_FR, "fr-FR", "fr",
                   String.Format("{0}\\fr\\", m_langPath));
                langList.Add(lang);

                lang = new Language(global::GlobalResource.StringRes.LANGUAGE_ES, "es-ES", "es",
                   String.Format("{0}\\es\\", m_langPath));
                langList.Add(lang);

                lang = new Language(global::GlobalResource.StringRes.LANGUAGE_KO, "ko-KR", "ko",  
                    String.Format("{0}\\ko\\", m_langPath));
                langList.Add(lang);

                lang = new Language(global::GlobalResource.StringRes.LANGUAGE_PT, "pt-PT", "pt",
                   String.Format("{0}\\pt\\", m_langPath));
                langList.Add(lang);

                lang = new Language(global::GlobalResource.StringRes.LANGUAGE_RU, "ru-RU", "ru",
                   String.Format("{0}\\ru\\", m_langPath));
                langList.Add(lang);

                return langList;

            }
        }


        /// <summary>
        /// Checks whether a language is supported
        /// </summary>
        public static bool IsLanguageSupported(string code)
        {
            // The match is exact and case-sensitive: "en-US" is supported, but "en-us" or "en" is
            // not, and null gives false.
            bool supported = false;
            foreach (Language lang in Languages)
            {
                if (code == lang.Code)
                {
                    supported = true;
                    break;
                }
            }
            return supported;
        }

        /// <summary>
        /// Gets a defined language
        /// </summary>
        public static Language GetLanguageByCode(string code)
        {
            Language lang = null;
            foreach (Language langOpt in Languages)
            {
                if (code == langOpt.Code)
                {
                    lang = langOpt;
                    break;
                }
            }
            return lang;
        }

        /// <summary>
        /// Gets a defined language by name
        /// </summary>
        public static Language GetLanguageByName(string name)
        {
            // Names come from StringRes, so the argument must equal that text exactly; as in
            // GetLanguageByCode, null is returned when nothing matches.
            Language lang = null;
            foreach (Language langOpt in Languages)
            {
                if (name == langOpt.Name)
                {
                    lang = langOpt;
                    break;
                }
            }
            return lang;
        }

        /// <summary>
        /// Sets current thread culture
        /// </summary>
        public static void SetCulture(string code)
        {
            // Codes of two characters or fewer change nothing, e.g. "de" is skipped while "de-DE"
            // is applied; only the UI culture is set, so CurrentCulture, which drives number and
            // date formatting, keeps its value.
            if (code.Length > 2)
            {
                System.Globalization.CultureInfo info = new System.Globalization.CultureInfo(code);
                Thread.CurrentThread.CurrentUICulture = info;
                System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = info;
                NCGUtility.AppCurrentUICulture = info;
            }
        }
        #endregion

        /// <summary>
        /// Initialize default supported language list
        /// </summary>
        internal static void InitDefaultLanguageList(ComboBox cb_language)
        {

            List<Language> langList = new List<Language>();

            // Each subdirectory is cut to its last path segment and compared case-insensitively
            // with LangFolder, so a folder named ZH-CHS matches Simplified Chinese; unmatched
            // folders are skipped, and found languages keep the order in which the directories are
            // returned.
            string[] languageFolders = Directory.GetDirectories(m_langPath);

            for (int i = 0; i < languageFolders.Length; i++)
            {
                string folder = languageFolders[i];

                string absfolder = folder.Substring(folder.LastIndexOf("\\") + 1);

                foreach (Language lang in Languages)
                {
                    if (lang.LangFolder.ToLower().CompareTo(absfolder.ToLower()) == 0)
                    {
                        langList.Add(lang);
                        break;
                    }
                }
            }
            ComboBoxUtil.ChangeLanguageItemHeight(cb_language, langList);
            // Only found languages can be selected; if none has a code equal to the current UI
            // culture name, SelectedItem is left unchanged.
            foreach (Language langx in langList)
            {
                if (Thread.CurrentThread.CurrentUICulture.Name == langx.Code)
                {
                    cb_language.SelectedItem = langx;
                    break;
                }
            }
        }

        /// <summary>
        /// Shows only the current UI language and disables the selection.
        /// </summary>
        internal static void InitZaldaNoLanguageList(ComboBox cb_language)
        {
             List<Language> langList = new List<Language>();            

            // The current UI culture name must be a full code such as ja-JP to match a table
            // entry.
            Language lang = GetLanguageByCode(Thread.CurrentThread.CurrentUICulture.Name);
            langList.Add(lang);
          
            ComboBoxUtil.ChangeLanguageItemHeight(cb_language, langList);
            cb_language.SelectedIndex = 0;
            cb_language.Enabled = false;
        }

    }
}
