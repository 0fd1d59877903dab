/*
 * Makes a fresh random four-character code on every request and keeps it in session for a later
 * form post to compare. It then draws the code onto a small PNG and writes only those image bytes
 * as the response.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.UI;
namespace JALRETEC.Web
{
    /// <summary>
    /// 验证码图片：4位字符，大写保存在Session["CheckCode"]
    /// </summary>
    public partial class CheckCode : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The alphabet leaves out I, O, 0 and 1, so its 32 symbols give 32^4 = 1,048,576
            // possible codes.
            string chars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            Random rand = new Random();
            string code = "";
            for (int i = 0; i < 4; i++)
            {
                code += chars[rand.Next(chars.Length)];
            }
            // Storing before drawing keeps the saved code equal to the drawn one; each request
            // overwrites the previous code.
            Session["CheckCode"] = code;
            using (Bitmap image = new Bitmap(64, 24))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                g.DrawString(code, font, Brushes.DarkBlue, 4, 2);
                image.Save(ms, ImageFormat.Png);
                Response.ClearContent();
                Response.ContentType = "image/png";
                Response.BinaryWrite(ms.ToArray());
                // Ends the response so no page markup is appended after the PNG bytes.
                Response.End();
            }
        }
    }
}
