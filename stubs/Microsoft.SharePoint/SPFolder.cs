// 桩程序：代替 SharePoint 的 Microsoft.SharePoint 程序集。SharePoint 是宿主程序，这里不重建，
// 只给出 OcsUser.ascx.cs 引用的 SPFolder 类和 using 的两个命名空间。
namespace Microsoft.SharePoint
{
    /// <summary>
    /// Empty in this stub; SharePoint's SPFolder has Name, Files and SubFolders.
    /// </summary>
    public class SPFolder
    {
    }
}

namespace Microsoft.SharePoint.WebControls
{
    internal class NamespaceMarker
    {
    }
}

namespace Microsoft.SharePoint.Administration
{
    internal class NamespaceMarker
    {
    }
}
