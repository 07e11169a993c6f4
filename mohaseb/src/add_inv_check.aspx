<%@ Page Title="Add inventory check" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_add_inv_check" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Add inventory check</h1></asp:Content>
