<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Elvolix.UCS.OcsUser._Default" %>

<%@ Register Src="OcsUser/OcsUser.ascx" TagName="OcsUser" TagPrefix="uc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>OCS用户</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <uc1:OcsUser ID="OcsUser1" runat="server" />
    </div>
    </form>
</body>
</html>
