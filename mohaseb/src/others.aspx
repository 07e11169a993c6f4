<%@ Page Title="Others" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_others" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Others</h1></asp:Content>
