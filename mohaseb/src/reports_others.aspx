<%@ Page Title="Other reports" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_reports_others" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Other reports</h1></asp:Content>
