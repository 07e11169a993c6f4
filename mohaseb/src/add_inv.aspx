<%@ Page Title="Add invoice" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_add_inv" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Add invoice</h1></asp:Content>
