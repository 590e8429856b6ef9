/*
 * Each new Settings reads four appSettings entries from the application config once, in its field
 * initializers, and exposes them through read-only properties.
 */
using System;
using System.Configuration;

namespace Elvolix.UCS.ADOperation
{
    //读取web.config中appSettings的设置
    public class Settings
    {
        /// <summary>
        /// A missing key yields null here. ADHelper joins this value with OUPath and uses its
        /// length to cut the prefix from search result paths.
        /// </summary>
        private string _adPath = ConfigurationManager.AppSettings["ADPath"];
        private string _ouPath = ConfigurationManager.AppSettings["OUPath"];
        private string _ouName = ConfigurationManager.AppSettings["OUName"];
        private string _topDisplayName = ConfigurationManager.AppSettings["TopDisplayName"];

        //目录服务地址前缀，如LDAP://host:port/
        public string ADPath
        {
            get { return _adPath; }
        }

        //存放OCS用户组和用户的OU的DistinguishedName
        public string OUPath
        {
            get { return _ouPath; }
        }

        //OCS根用户组的名称
        public string OUName
        {
            get { return _ouName; }
        }

        //菜单顶层显示的名称
        public string TopDisplayName
        {
            get { return _topDisplayName; }
        }
    }
}
