<%@ Page Title="Opening balances" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_report_opening" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Opening balances</h1></asp:Content>
