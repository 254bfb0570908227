<%-- Stand-in for the dealer sign-in. --%>
<%@ Page %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        foreach (string strKey in Request.QueryString)
        {
            Session[strKey] = Request[strKey];
        }
        Session["User"] = new FT.TradingBL.User(Request["UserID"], Request["GroupId"], false, true, "", "");
        Response.Redirect("~/WebReports/NetPosition.aspx");
    }
</script>
