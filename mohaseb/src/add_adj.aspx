<%@ Page Title="Add adjustment" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_add_adj" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Add adjustment</h1></asp:Content>
