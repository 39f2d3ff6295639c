/*
 * Walks the enumerator over all cultures known to the runtime and reads no entry from it.
 */
namespace QuickStartButton
{
    public class LanguageCultureInfo
    {
         public static void cultureInfo()
         {
            System.Collections.IEnumerator IEnum = System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures).GetEnumerator();

            while (IEnum.MoveNext())
            {
            }
         }
       
    }

}
