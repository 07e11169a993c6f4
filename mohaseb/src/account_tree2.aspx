<%@ Page Title="Account tree" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_account_tree2" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Account tree</h1></asp:Content>
