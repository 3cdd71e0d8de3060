<%@ Page Language="C#" %>
<% Session["User"] = null; %>
<script>top.location.href='../index.aspx';</script>
