<%@ Page Title="Item prices" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_item_price" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Item prices</h1></asp:Content>
