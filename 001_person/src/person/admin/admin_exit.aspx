<%@ Page Language="C#" %>
<% Session.Abandon(); %>
<script>top.location.href='../index.aspx';</script>
