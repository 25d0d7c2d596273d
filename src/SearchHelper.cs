using System;
using System.Text;
using System.Windows.Forms;

namespace MELDADEX.APP.Common
{
  /// <summary>
  /// Search text helper.
  /// </summary>
  public static class SearchHelper {

    #region [ Methods ]

    /// <summary>
    /// This method checks if the text entered by user has any special characters
    /// For Searches.
    /// </summary>
    public static string VerifySearchText(String searchText)
    {
      StringBuilder xSB = new StringBuilder();
      int i;
      //Verify Search Text for Special Characters
      for (i = 0; i < searchText.Length; i++)
      {
        char ch = searchText[i];

        // Wildcard and bracket characters are wrapped in brackets so a LIKE pattern matches them
        // literally, e.g. "50%" becomes "50[%]". A single quote is doubled, so "it's" becomes
        // "it''s". A null searchText throws.
        switch (ch)
        {
          // these are special characters that need to be avoided if they are passed in the query string:
          case '%':
          case '*':
          case '[':
          case ']':
            {
              xSB.Append("[");
              xSB.Append(ch);
              xSB.Append("]");
              break;
            }
          case '\'':
            {
              xSB.Append("''");
              break;
            }
          default:
            {
              xSB.Append(ch);
              break;
            }
        }
      }

      return xSB.ToString();
    }
    #endregion
  }
}
