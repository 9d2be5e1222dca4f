<%@ Page language="c#" Codebehind="help.aspx.cs" AutoEventWireup="false" Inherits="MidaRen.Help" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><%=PageTitle%></title>
</head>
<body>
<p><a href="index.aspx">查看留言</a> | <a href="Write.aspx">签写留言</a> | <a href="Search.aspx">搜索留言</a> | <a href="help.aspx">帮助</a> | <a href="Admin_Login.aspx">管理</a></p>
<h3><%=PageTitle%> 使用帮助</h3>
<p>签写留言：在“签写留言”页填写用户名、标题和内容（其余可不填），点“提交”。若管理员开启了审核，留言要在审核通过后才显示。</p>
<p>悄悄话：勾选“悄悄话”的留言只有管理员能看到内容。填写查看码后，管理员回复了，在留言列表里输入查看码即可看到回复；不填查看码的悄悄话无法被回复。</p>
<p>搜索留言：在“搜索留言”页输入关键字，会列出用户名、标题、内容或回复中含有该关键字的留言。</p>
</body>
</html>
