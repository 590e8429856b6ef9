<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="OcsUser.ascx.cs" Inherits="Elvolix.UCS.OcsUser.OcsUser" %>
<script type="text/javascript">
    //Office名称控件（Name.NameCtrl.1），浏览器中没有时不显示联系人卡片
    var nameCtrl = null;
    try
    {
        nameCtrl = new ActiveXObject("Name.NameCtrl.1");
    }
    catch (e)
    { }

    function ShowOOUI(sipAddress)
    {
        if (nameCtrl != null)
        {
            nameCtrl.ShowOOUI(sipAddress, 0, window.event.clientX, window.event.clientY);
        }
    }

    function HideOOUI()
    {
        if (nameCtrl != null)
        {
            nameCtrl.HideOOUI();
        }
    }
</script>
<div class="menu0_10"></div>
