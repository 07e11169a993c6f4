<%@ Page Title="Accounts report" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_report_accounts" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Accounts report</h1></asp:Content>
