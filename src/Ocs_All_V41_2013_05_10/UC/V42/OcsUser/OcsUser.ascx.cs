/*
 * Reads a directory group and its nested members into a tree of OUEntity and OUMemberEntity
 * objects. It then renders that tree as a collapsible jQuery menu in the page. GetOcsUser follows
 * each entry's member attribute recursively. WriteOcsUser then walks the finished tree depth
 * first, appending one jQuery statement per group and per user to the shared ocsuser buffer. Each
 * group's position in _ou gives its list a class of the form menuLevel_index, and children find
 * their parent's list through that same index. Page_Load runs these two steps in order, wraps the
 * output in script elements and registers it with the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Elvolix.UCS.ADOperation;
using System.DirectoryServices;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.Administration;
namespace Elvolix.UCS.OcsUser
{
    public class OcsUser : System.Web.UI.UserControl
    {
        List<int> _styleList;
        Dictionary<OUEntity,SPFolder> _dic;
        List<OUEntity> _ou = new List<OUEntity>();//已输出的用户组，用下标区分各用户组的列表
         #region 读取OCS中的用户
        /// <summary>
        /// For each distinguished name in member, opens the entry. Users become OUMemberEntity
        /// items in ou.Members, and groups become child OUEntity nodes linked in both directions,
        /// one level deeper. Lists are created only when member has a value, so a node without
        /// members keeps whatever lists it already had.
        /// </summary>
        private void GetOcsUser(DirectoryEntry root,OUEntity ou,int level)//读取OCS中的用户
        {
            DirectoryEntry subEntry;
            int priority;//优先级，description为空或不是数字时为0
            if(root.Properties["member"].Value!=null)//判断该节点是否有下级节点（判断member属性是否有值）
            {
                ou.Members = new List<OUMemberEntity>();//初始化Ou类的Member用户
                ou.Children = new List<OUEntity>();//初始化Ou的children节点

                if (ou.Parent == null) ou.Parent = new OUEntity();//初始化为OU的Parent节点
                PropertyValueCollection valueCollection = root.Properties["member"];//获得直属该节点的下级节点的DirectoryName
                foreach (string mValue in valueCollection)
                {
                    subEntry = new DirectoryEntry(new Settings().ADPath + mValue);//通过下级节点的DirectoryName获得下级节点的DirectoryEntry
                    // Priority comes from description: "5" gives 5, while missing or "abc" gives
                    // 0. Missing name or title becomes an empty string, and the SIP address drops
                    // its first four characters.
                    if (subEntry.SchemaClassName.Equals("user"))//如果该节点是用户
                    {
                        //根据读取OCS中Person MemberOf中的属性，初始化Person对象中的各个属性
                        memberEntity = new OUMemberEntity() { EmployeePriority = subEntry.Properties["description"].Value == null || !int.TryParse(subEntry.Properties["description"].Value.ToString(), out priority) ? 0 : priority, Level = level + 1, Name = subEntry.Properties["name"].Value == null ? "" : subEntry.Properties["name"].Value.ToString(), Job = subEntry.Properties["title"].Value == null ? "" : subEntry.Properties["title"].Value.ToString(), SipAddress = subEntry.Properties["msRTCSIP-PrimaryUserAddress"].Value == null ? null : subEntry.Properties["msRTCSIP-PrimaryUserAddress"].Value.ToString().Substring(4)};                       
                        //将Person对象插入到该节点的Member列表中
                        ou.Members.Add(memberEntity); 
                    }
                    else if(subEntry.SchemaClassName.Equals("group"))//如果该节点是用户组
                    {
                        //根据读取OCS中OU MemberOF中的属性，初始化OU对象中的各个属性
                        childOuEntity = new OUEntity() { OuPriority = subEntry.Properties["description"].Value == null || !int.TryParse(subEntry.Properties["description"].Value.ToString(), out priority) ? 0 : priority, Title = subEntry.Properties["name"].Value.ToString(), Level = level + 1 };
                        // The parent link lets WriteOcsUser find the parent's list class through
                        // _ou.IndexOf.
                        childOuEntity.Parent = ou;
                        ou.Children.Add(childOuEntity);//将OU对象插入到该节点的Children列表中
                    }
                    // Depth first: one member's whole subtree is read before the next member is
                    // handled.
                    GetOcsUser(subEntry, childOuEntity, level + 1);//递归调用GetOcsUser，获得下级节点的用户
                }
            }
        }
        #endregion 

        #region 输出OCS用户脚本
        /// <summary>
        /// Adds root to _ou and emits its menu entry and member items, then recurses into the
        /// sorted children. Each group is written before its children, so when the script runs, a
        /// parent's ul exists before anything is appended to it. For example, a root at level 1
        /// with index 0 creates menu1_0. Its first child, at level 2 with index 1, appends into
        /// ul.menu1_0 and creates menu2_1.
        /// </summary>
        private void WriteOcsUser(OUEntity root)
        {
            if (root != null)
            {
                // Read before Add, so this value is the node's own position in _ou.
                int index = _ou.Count;//该用户组在_ou中的下标
                _ou.Add(root);
                #region 输出OCS节点
                // The group whose title equals the configured OU name becomes a new top menu
                // inside div.menu0_10, labelled with TopDisplayName. Every other group nests under
                // its parent's list.
                if (root.Title.Equals(new Settings().OUName))
                {
                    ocsuser.Append("$(\'div.menu0_10\').append(\'<ul class=\"menu\" ><li><a href=\"#\" >" + new Settings().TopDisplayName + "</a><ul class=\"menu" + root.Level + "_" + index + "\"></ul></li></ul>\');");
                }
                else
                {
                    // IndexOf compares references, because OUEntity does not override Equals. It
                    // finds the parent that the walk already added.
                    ocsuser.Append("$(\'ul.menu" + (root.Level - 1) + "_" + _ou.IndexOf(root.Parent) + "\').append(\'<li><a href=\"#\" >" + HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(root.Title)) + "</a><ul class=\"menu" + (root.Level) + "_" + index + "\" ><ul></li>\');");
                }
                ocsuser.Append(Environment.NewLine);
                #endregion
                #region 输出OCS节点下的用户
                //输出用户
                if (root.Members != null)
                {
                    // Sorts in place, ascending by EmployeePriority.
                    root.Members.Sort();//排序成员用户
                    foreach (OUMemberEntity member in root.Members)
                    {
                        // Text is HTML-encoded and then JavaScript-string-encoded, because it sits
                        // in a quoted JS string that jQuery parses as HTML. The SIP address goes
                        // to ShowOOUI on mouseover, or an empty string when it is null. Job and
                        // name are separated by a tab.
                        ocsuser.Append("$(\'ul.menu" + (root.Level) + "_" + index + "\').append(\'<li><span onmouseover =ShowOOUI(\"" + HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode((member.SipAddress == null) ? "" : member.SipAddress)) + "\") onmouseout =HideOOUI()>" + HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(member.Job)) +"\t" + HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(member.Name)) + "</span></li>\');");
                        ocsuser.Append(Environment.NewLine);
                    }
                }
                #endregion
                #region 输出OCS中子节点
                if (root.Children != null)
                {
                    // Sorts child groups in place, ascending by OuPriority, so lower numbers
                    // appear first.
                    root.Children.Sort();//排序OU下的子OU节点
                    foreach (OUEntity ous in root.Children)
                    {
                        WriteOcsUser(ous);//递归调用WriteOcsUser，遍历输出OU
                    }
                }
                #endregion
            }
           

        }
        #endregion

        //原始方法，现无引用
        #region 输出用户组成员、部门成员
        private void Write(string output,int level)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < level * 5; i++)
            {
                sb.Append("&nbsp;");
            }
            Response.Write(sb.ToString() + output);
            Response.Write("<br>");
        }

        private void Write(DirectoryEntry de)
        {
            if (de.SchemaClassName.Equals("user"))
            {
                Response.Write("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + de.Properties["Name"].Value);
                Response.Write("<br>");
            }
            else
            {
                Response.Write(de.Properties["Name"].Value);
                Response.Write("<br>");
            }
        }
        #endregion
        /// <summary>
        /// Script text shared by WriteOcsUser and Page_Load. Each control instance starts with an
        /// empty buffer.
        /// </summary>
        StringBuilder ocsuser = new StringBuilder();
        OUEntity rootOuEntity;//Ocs对象
        /// <summary>
        /// Shared across GetOcsUser calls and reassigned each time a group member is read.
        /// </summary>
        OUEntity childOuEntity;//Ocs子节点对象   
        OUMemberEntity memberEntity;//Ocs人员对象
        /// <summary>
        /// Builds the tree from the root entry, then wraps WriteOcsUser's statements in a
        /// document-ready handler. It then adds a second script that collapses nested lists and
        /// toggles a list when its link is clicked.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            DirectoryEntry rootEntry = ADHelper.GetRootEntry();
            // Looks for the entry whose CN equals the root entry's own Name. With no match, result
            // is null and GetDirectoryEntry throws, and nothing here catches that.
            DirectorySearcher searcher = new DirectorySearcher(rootEntry, "CN=" + rootEntry.Properties["Name"].Value.ToString());
            SearchResult result = searcher.FindOne();
            DirectoryEntry rootDe = result.GetDirectoryEntry();
            int priority;//优先级，description为空或不是数字时为0
            // The root starts at level 1 with empty lists, so it still has lists if its member
            // attribute is empty.
            rootOuEntity = new OUEntity() { Title = rootDe.Properties["name"].Value.ToString(), Children = new List<OUEntity>(), Members = new List<OUMemberEntity>(),OuPriority =rootDe.Properties["description"].Value== null || !int.TryParse(rootDe.Properties["description"].Value.ToString(), out priority)?0: priority, Level = 1}; 
            GetOcsUser(rootDe, rootOuEntity, 1);//根据根节点获得该节点下所有用户

            ocsuser.Append("<script type='text/javascript' src='js/jquery.js' ></script>");
            ocsuser.Append("<script type='text/javascript' >");
            ocsuser.Append(Environment.NewLine);
            ocsuser.Append("$(document).ready(function showocsuser(){");
            WriteOcsUser(rootOuEntity);
            ocsuser.Append(" });");
            ocsuser.Append(Environment.NewLine);
            ocsuser.Append("</script>");
            ocsuser.Append(Environment.NewLine);

            ocsuser.Append("<script type='text/javascript' >");
            ocsuser.Append(" $(document ).ready (function (){");
            // Hides lists nested two or more levels inside a ul.menu, leaving the top group's own
            // list visible.
            ocsuser.Append(" $('ul.menu ul ul').hide();");
            ocsuser.Append(" $('ul.menu a').click(function (){ ");
            // A link's next sibling is its group's ul, so a click shows or hides that group.
            ocsuser.Append("$(this ).next().slideToggle('normal');");
            ocsuser.Append(" }    );    });");
            ocsuser.Append(Environment.NewLine);
            ocsuser.Append("</script>");
            // addScriptTags is false because the text already carries its own script elements. The
            // empty key is scoped by this control's type.
            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "", ocsuser.ToString(), false);
        }
        protected System.Web.UI.WebControls.TreeView tv; 
    }
}
