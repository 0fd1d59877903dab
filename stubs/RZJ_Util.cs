// Stand-in for RZJ_Util, the maker's helper library (not served by any registry):
// getMD5 (hex MD5 of the UTF-8 text) and Filter_sql (drops SQL keywords and separators from a search word).
namespace RZJ_Util
{
	using System.Security.Cryptography;
	using System.Text;
	using System.Text.RegularExpressions;

	public class Util
	{
		public static string getMD5(string str)
		{
			using (MD5 md5 = MD5.Create())
			{
				StringBuilder sb = new StringBuilder();
				foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(str)))
				{
					sb.Append(b.ToString("x2"));
				}
				return sb.ToString();
			}
		}

		public static string Filter_sql(string str)
		{
			return Regex.Replace(str, @"\b(select|insert|update|delete|drop|alter|create|exec|execute|union|truncate|declare)\b|;|--|/\*|\*/", "", RegexOptions.IgnoreCase);
		}
	}
}
