<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ChangePassword.ascx.cs" Inherits="Elvolix.UCS.OcsUser.ChangePassword" %>
<table>
    <tr>
        <td colspan="2">
            <asp:Label ID="lblMsg" runat="server"></asp:Label>
        </td>
    </tr>
    <tr>
        <td>原密码：</td>
        <td>
            <asp:TextBox ID="txtOldPassword" runat="server" TextMode="Password"></asp:TextBox>
            <asp:CustomValidator ID="CustomValidator1" runat="server" ErrorMessage="原密码错误" OnServerValidate="CustomValidator1_ServerValidate"></asp:CustomValidator>
        </td>
    </tr>
    <tr>
        <td>新密码：</td>
        <td>
            <asp:TextBox ID="txtNewPassword1" runat="server" TextMode="Password"></asp:TextBox>
        </td>
    </tr>
    <tr>
        <td>确认新密码：</td>
        <td>
            <asp:TextBox ID="txtNewPassword2" runat="server" TextMode="Password"></asp:TextBox>
            <asp:CompareValidator ID="CompareValidator1" runat="server" ErrorMessage="两次输入的新密码不一致" ControlToValidate="txtNewPassword2" ControlToCompare="txtNewPassword1"></asp:CompareValidator>
        </td>
    </tr>
    <tr>
        <td colspan="2">
            <asp:Button ID="btnOK" runat="server" Text="确定" OnClick="btnOK_Click" />
            <asp:Button ID="btnReset" runat="server" Text="重置" CausesValidation="False" />
        </td>
    </tr>
</table>
