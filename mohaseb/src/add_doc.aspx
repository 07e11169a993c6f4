<%@ Page Title="Add document" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_add_doc" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Add document</h1></asp:Content>
