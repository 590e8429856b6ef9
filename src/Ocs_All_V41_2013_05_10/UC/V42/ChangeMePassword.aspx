<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChangeMePassword.aspx.cs" Inherits="Elvolix.UCS.OcsUser.ChangeMePassword" %>

<%@ Register Src="ChangePassword/ChangePassword.ascx" TagName="ChangePassword" TagPrefix="uc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>修改密码</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <uc1:ChangePassword ID="ChangePassword1" runat="server" />
    </div>
    </form>
</body>
</html>
