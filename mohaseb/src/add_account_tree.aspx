<%@ Page Title="Add account" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_add_account_tree" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Add account</h1></asp:Content>
