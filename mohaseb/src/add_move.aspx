<%@ Page Title="Add stock move" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_add_move" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Add stock move</h1></asp:Content>
