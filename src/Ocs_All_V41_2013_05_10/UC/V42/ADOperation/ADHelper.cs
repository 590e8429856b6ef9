/*
 * Finds a user under the configured OU and changes that user's password by binding to the
 * directory as that user.
 */
using System;
using System.DirectoryServices;

namespace Elvolix.UCS.ADOperation
{
    public class ADHelper
    {
        #region 获得OCS所在OU的目录对象
        public static DirectoryEntry GetRootEntry()
        {
            Settings settings = new Settings();
            // Joins the two settings directly, so ADPath must end with the slash that precedes the
            // OU's distinguished name.
            return new DirectoryEntry(settings.ADPath + settings.OUPath);
        }
        #endregion

        #region 修改用户密码
        //以用户本人和原密码连接目录，原密码错误时抛出异常
        public static void ChangeUserPassword(string name, string oldPassword, string newPassword)
        {
            DirectorySearcher searcher = new DirectorySearcher(GetRootEntry(), "(&(objectClass=user)(name=" + name + "))");
            SearchResult result = searcher.FindOne();
            string userDn = result.Path.Substring(new Settings().ADPath.Length);

            DirectoryEntry user = new DirectoryEntry(result.Path, userDn, oldPassword);
            user.Properties["userPassword"].Value = newPassword;
            user.CommitChanges();
        }
        #endregion
    }
}
