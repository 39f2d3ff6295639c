/*
 * Turns either the current culture's name or an integer code into a specific CultureInfo. Both
 * methods recognise the same seven cultures. Any other input, including en-US, falls back to
 * CreateSpecificCulture with an empty name, which gives the invariant culture. The integer
 * constants are the codes that SwitchCulture accepts.
 */
using System.Globalization;

namespace QuickStartButton
{
    public class Multi_Language
    {
        //Deutsch=0
        public const int de_DE = 0;

        //Franzözisch=1
        public const int fr_FR = 1;

        //Spanisch=2
        public const int es_ES = 2;

        //Taiwan=3
        public const int zh_TW = 3;

        //China=4
        public const int zh_CN = 4;

        //Japan=5
        public const int ja_JP = 5;

        //Korea=6
        public const int ko_KR = 6;

        //English=7
        public const int en_US = 7;


        //auto
        public static CultureInfo AutoCulture()
        {
            // Every branch of the switch below replaces this starting value.
            CultureInfo culture = CultureInfo.CurrentCulture;
            LanguageCultureInfo.cultureInfo();

            // Matching is on the exact name, so a regional variant such as de-AT or a neutral name
            // such as de falls to the default branch.
            switch (CultureInfo.CurrentCulture.ToString())
            {
                //auto
                case "de-DE":
                    culture = CultureInfo.CreateSpecificCulture("de-DE");
                    break;
                case "fr-FR":
                    culture = CultureInfo.CreateSpecificCulture("fr-FR");
                    break;
                case "es-ES":
                    culture = CultureInfo.CreateSpecificCulture("es-ES");
                    break;
                case "zh-TW":
                    culture = CultureInfo.CreateSpecificCulture("zh-TW");
                    break;
                case "zh-CN":
                    culture = CultureInfo.CreateSpecificCulture("zh-CN");
                    break;
                case "ja-JP":
                    culture = CultureInfo.CreateSpecificCulture("ja-JP");
                    break;
                case "ko-KR":
                    culture = CultureInfo.CreateSpecificCulture("ko-KR");
                    break;
                case "en-US":
                default:
                    // en-US and any unmatched name both produce the invariant culture, not an
                    // en-US culture.
                    culture = CultureInfo.CreateSpecificCulture("");
                    break;
            }
            return culture;
        }

        //change
        public static CultureInfo SwitchCulture(int iSwitch)
        {
            CultureInfo culture;

            // Codes outside 0 to 6, such as 7 or -1, reach the default branch and give the
            // invariant culture.
            switch (iSwitch)
            {
                case de_DE:
                    culture = CultureInfo.CreateSpecificCulture("de-DE");
                    break;
                case fr_FR:
                    culture = CultureInfo.CreateSpecificCulture("fr-FR");
                    break;
                case es_ES:
                    culture = CultureInfo.CreateSpecificCulture("es-ES");
                    break;
                case zh_TW:
                    culture = CultureInfo.CreateSpecificCulture("zh-TW");
                    break;
                case zh_CN:
                    culture = CultureInfo.CreateSpecificCulture("zh-CN");
                    break;
                case ja_JP:
                    culture = CultureInfo.CreateSpecificCulture("ja-JP");
                    break;
                case ko_KR:
                    culture = CultureInfo.CreateSpecificCulture("ko-KR");
                    break;
                case en_US:
                default:
                    culture = CultureInfo.CreateSpecificCulture("");
                    break;
            }

            return culture;
        }
    }
}
