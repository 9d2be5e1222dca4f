<%@ Page language="c#" Codebehind="Error.aspx.cs" AutoEventWireup="false" Inherits="MidaRen.Error" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><%=PageTitle%></title>
</head>
<body>
<p><a href="index.aspx">返回留言板</a></p>
</body>
</html>
