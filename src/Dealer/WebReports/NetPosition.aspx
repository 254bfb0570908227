<%@ Page CodeFile="NetPosition.aspx.cs" Inherits="NetPosition" %>
<%@ Register TagPrefix="uc" TagName="NetPosition" Src="~/UserControls/NetPosition.ascx" %>
<%@ Register TagPrefix="uc" TagName="PMUC" Src="~/UserControls/PMUC.ascx" %>
<html>
<head>
<%= strCSS %>
<script>var LoginAllowed = <%= strLoginAllowed %>, MktDataAllowed = <%= strMktDataAllowed %>;</script>
</head>
<body>
<form runat="server">
<uc:PMUC ID="PMUC1" runat="server" />
<asp:DropDownList ID="cmbProductType" runat="server" />
<asp:DropDownList ID="cmbPosition" runat="server"><asp:ListItem>All</asp:ListItem><asp:ListItem>Open</asp:ListItem><asp:ListItem>Closed</asp:ListItem></asp:DropDownList>
<asp:ImageButton ID="imgSubmit" runat="server" ImageUrl="~/Images/Submit.png" OnClick="imgSubmit_Click" />
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
<uc:NetPosition ID="npUserControl" runat="server" />
</form>
</body>
</html>
