<%@ Page %>
<html>
<body>
<h1>Reports</h1>
<a href="../WebReports/NetPosition.aspx">Net Position</a>
</body>
</html>
