<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="admin_js.aspx.cs" Inherits="person.LeaveWordPage" ContentType="text/javascript" %><%= ScriptHtml %>
