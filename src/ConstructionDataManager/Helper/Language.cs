/*
 * Turns the language name held in MainForm.CurrLanguage into a list of selectable names, an online
 * help file name and translated texts. GetText reads a resource text file named after that
 * language and parses its name=value lines into a hashtable. That table stays in static fields
 * until the language changes, so switching languages at runtime reloads the file on the next
 * lookup. GetTextWithoutColon builds on GetText.
 */
using System;
using System.Collections;
using ConstructionDataManager.Resources;

namespace ConstructionDataManager.Helper
{
  public class Language
  {
    internal const string TXT_LANG_NATIVE_NAME_GERMAN  = "Deutsch";
    internal const string TXT_LANG_NATIVE_NAME_ENGLISH = "English";
    internal const string TXT_LANG_NATIVE_NAME_SPANISH = "Espanol";
    internal const string TXT_LANG_NATIVE_NAME_FRENCH = "Francaise";
    internal const string TXT_LANG_NATIVE_NAME_ITALIAN = "Italiano";
    internal const string TXT_LANG_NATIVE_NAME_DUTCH = "Nederlands";
    internal const string TXT_LANG_NATIVE_NAME_JAPANESE = "Japanese";
    internal const string TXT_LANG_NATIVE_NAME_PORTUGUESE = "Portuges";
    internal const string TXT_LANG_NATIVE_NAME_FINNISH = "Suomi";
    internal const string TXT_LANG_NATIVE_NAME_RUSSIAN = "Russian";
    internal const string TXT_LANG_NATIVE_NAME_HUNGARIAN = "Magyarul";
    internal const string TXT_LANG_NATIVE_NAME_CHINESE = "Chinese";
    internal const string TXT_LANG_NATIVE_NAME_POLISH = "Polish";
    internal const string TXT_LANG_NATIVE_NAME_NORWEGIAN = "Norwegian";

    /// <summary>
    /// Private, so the class is used only through its static members.
    /// </summary>
    private Language()
    {
    }

    /// <summary>
    /// Returns a new list of thirteen names in display order; the Dutch constant is declared but
    /// not added here.
    /// </summary>
    internal static ArrayList GetLanguageFiles()
    {
      ArrayList list = new ArrayList();

      list.Add(TXT_LANG_NATIVE_NAME_GERMAN);
      list.Add(TXT_LANG_NATIVE_NAME_ENGLISH);
      list.Add(TXT_LANG_NATIVE_NAME_SPANISH);
      list.Add(TXT_LANG_NATIVE_NAME_FRENCH);
      list.Add(TXT_LANG_NATIVE_NAME_ITALIAN);
      list.Add(TXT_LANG_NATIVE_NAME_JAPANESE);
      list.Add(TXT_LANG_NATIVE_NAME_PORTUGUESE);
      list.Add(TXT_LANG_NATIVE_NAME_FINNISH);
      list.Add(TXT_LANG_NATIVE_NAME_RUSSIAN);
      list.Add(TXT_LANG_NATIVE_NAME_HUNGARIAN);
      list.Add(TXT_LANG_NATIVE_NAME_CHINESE);
      list.Add(TXT_LANG_NATIVE_NAME_POLISH);
      list.Add(TXT_LANG_NATIVE_NAME_NORWEGIAN);

      return list;
    }

    internal static string GetOnlineHelpFilename()
    {
      // Compares the language name by value; Hungarian, Polish and any unmatched or null name fall
      // to the default English file, and Dutch is mapped to it explicitly.
      switch (MainForm.CurrLanguage)
      {
        case TXT_LANG_NATIVE_NAME_ENGLISH:
          return "ConstrDataManager-online-Help-en.chm";
        case TXT_LANG_NATIVE_NAME_GERMAN:
          return "ConstrDataManager-online-Help-ge.chm";
        case TXT_LANG_NATIVE_NAME_SPANISH:
          return "ConstrDataManager-online-Help-es.chm";
        case TXT_LANG_NATIVE_NAME_FRENCH:
          return "ConstrDataManager-online-Help-fr.chm";
        case TXT_LANG_NATIVE_NAME_ITALIAN:
          return "ConstrDataManager-online-Help-it.chm";
        case TXT_LANG_NATIVE_NAME_DUTCH:
          return "ConstrDataManager-online-Help-en.chm";
        case TXT_LANG_NATIVE_NAME_PORTUGUESE:
          return "ConstrDataManager-online-Help-pt.chm";
        case TXT_LANG_NATIVE_NAME_JAPANESE:
          return "ConstrDataManager-online-Help-ja.chm";
        case TXT_LANG_NATIVE_NAME_FINNISH:
          return "ConstrDataManager-online-Help-fi.chm";
        case TXT_LANG_NATIVE_NAME_RUSSIAN:
          return "ConstrDataManager-online-Help-ru.chm";
        case TXT_LANG_NATIVE_NAME_CHINESE:
          return "ConstrDataManager-online-Help-cn.chm";
        case TXT_LANG_NATIVE_NAME_NORWEGIAN:
            return "ConstrDataManager-online-Help-no.chm";
        default:
          return "ConstrDataManager-online-Help-en.chm";
      }
    }

    /// <summary>
    /// Language whose file is loaded in currHashtable; because it starts empty, the first lookup
    /// with a set language always loads a file.
    /// </summary>
    private static string currLanguage = string.Empty;

    /// <summary>
    /// Maps text names to translations for currLanguage; it is null until the first load.
    /// </summary>
    private static Hashtable currHashtable = null;

    internal static string GetText(string textName, string defaultText)
    {
      // Returns before the cache is touched, so an unset language never triggers a file read.
      if ((MainForm.CurrLanguage == null) || (MainForm.CurrLanguage.Length == 0)) return defaultText;

      //--- Lookup hashtable with currently read language file

      if (currLanguage != MainForm.CurrLanguage)
      {
        //--- New read language file ...

        currLanguage = MainForm.CurrLanguage;

        // For the language Deutsch, the resource asked for is Deutsch.txt.
        string[] strArray = ResourceHelper.GetLanguageStringArray(MainForm.CurrLanguage + ".txt");
        currHashtable = new Hashtable(strArray.Length);

        foreach (String origString in strArray)
        {
          string line = origString.Trim();

          // Blank lines, after trimming, and lines starting with # are skipped as comments.
          if ((line.Length != 0) && (line[0] != '#'))
          {
            int idx = line.IndexOf("=");

            // Only the first = splits the line, so a value may contain more = signs, and idx > 0
            // drops lines with an empty name. For example, "Save = Speichern" stores key Save with
            // value Speichern.
            if (idx > 0)
            {
              string name = line.Substring(0, idx);
              string val = line.Substring(idx + 1);

              // A repeated name overwrites the earlier value.
              currHashtable[name.Trim()] = val.Trim();
            }
          }
        }
      }

      string translation = (string)currHashtable[textName];
      // A missing key yields null from the Hashtable and is logged to the console; an empty value
      // is not logged but still falls back to defaultText below.
      if (translation == null) Console.WriteLine("Text ID:" + textName + " not found! default:" + defaultText + " in " + currLanguage);

      if ((translation != null) && (translation.Length != 0)) return translation;

      return defaultText;
    }

    internal static string GetTextWithoutColon(string textName, string defaultText)
    {
      string s = GetText(textName, defaultText);

      if ((s != null) && (s.EndsWith(":")))
      {
        // Removes only one trailing colon: Name: becomes Name, while Name:: becomes Name:.
        s = s.Substring(0, s.Length - 1);
      }

      return s;
    }
  }
}
