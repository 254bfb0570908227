<%@ Control ClassName="PMUC" %>
<script runat="server">
    public void CreatePageMenu(string strMenu)
    {
        Controls.Add(new HyperLink { Text = strMenu, NavigateUrl = "~/LBS/NetNetM.aspx?MenuId=506&Page=General" });
    }
</script>
