<%@ Page Title="Add daily entry" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_add_daily" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Add daily entry</h1></asp:Content>
