/*
 * Lets the user named by the userid query value change their directory password. Page_Load looks
 * up the directory entry whose proxyAddresses matches that value and shows its name. The
 * CustomValidator's server handler then makes the actual change with the old and new passwords.
 * btnOK_Click only clears the boxes and reports success once validation has passed. Page_Load must
 * run first on every request, because the validator reads the user field that Page_Load sets.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.DirectoryServices;
using Elvolix.UCS.ADOperation;


namespace Elvolix.UCS.OcsUser
{
    public class ChangePassword : System.Web.UI.UserControl
    {
        private DirectoryEntry root;
        private DirectoryEntry user;
        private DirectorySearcher searcher;
        private SearchResult result;
        protected Label lblMsg;
        protected TextBox txtOldPassword;
        protected CustomValidator CustomValidator1;
        protected TextBox txtNewPassword1;
        protected TextBox txtNewPassword2;
        protected CompareValidator CompareValidator1;
        protected Button btnOK;
        protected Button btnReset;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMsg.Text = string.Empty;

            //获得当前用户的查询字符串  
            string userid = Request.QueryString["userid"];

            //如果用户为空,直接返回
            if (string.IsNullOrEmpty(userid))
                return;

            // Any failure here is swallowed and leaves the label empty and user null. That
            // includes finding no match, where FindOne gives null and GetDirectoryEntry then
            // throws.
            try
            {
                //获得目录对象、目录查询对象、查询结果、当前用户对象
                root = ADHelper.GetRootEntry();
                // Escaping keeps characters in userid from changing the filter's structure, so an
                // input like a*b searches for that literal text.
                searcher = new DirectorySearcher(root, "proxyAddresses=" + EscapeLdapFilter(userid));
                result = searcher.FindOne();
                user = result.GetDirectoryEntry();

                //在Label中显示当前用户
                lblMsg.Text = "当前用户：" + HttpUtility.HtmlEncode(user.Properties["name"].Value.ToString());

                //焦点定位到原密码输入框
                txtOldPassword.Focus();
            }
            catch
            { }

        }

        //转义LDAP查询中的特殊字符
        private static string EscapeLdapFilter(string value)
        {
            // Backslash, asterisk, both parentheses and NUL each become a backslash plus two hex
            // digits, so (x) becomes \28x\29. All other characters pass through unchanged.
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value)
            {
                switch (ch)
                {
                    case '\\': sb.Append("\\5c"); break;
                    case '*': sb.Append("\\2a"); break;
                    case '(': sb.Append("\\28"); break;
                    case ')': sb.Append("\\29"); break;
                    case '\0': sb.Append("\\00"); break;
                    default: sb.Append(ch); break;
                }
            }
            return sb.ToString();
        }

        //修改密码按钮
        protected void btnOK_Click(object sender, EventArgs e)
        {
            // IsValid is false when the CustomValidator's change threw or any other validator on
            // the page failed. Only then is the success text skipped.
            if (Page.IsValid)
            {
                txtOldPassword.Text = "";
                txtNewPassword1.Text = "";
                txtNewPassword2.Text = "";
                // Appended after the user name that Page_Load put in the label.
                lblMsg.Text += "成功修改密码";
            }
        }

        protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
        {
            try
            {
                // Uses the trimmed old and new passwords. Any exception marks validation failed,
                // including a null user when Page_Load found nobody.
                ADHelper.ChangeUserPassword(user.Properties["name"].Value.ToString(), txtOldPassword.Text.Trim(), txtNewPassword1.Text.Trim());
            }
            catch
            {
                args.IsValid = false;
                return;
            }

            args.IsValid = true;
        }
    }
}
