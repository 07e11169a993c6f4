<%@ Page Title="Users" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_users" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Users</h1></asp:Content>
