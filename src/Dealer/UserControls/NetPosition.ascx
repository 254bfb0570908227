<%@ Control CodeFile="NetPosition.ascx.cs" Inherits="UserControls_NetPosition" %>
<asp:GridView ID="grdNetPosition" runat="server" />
