<%@ Page Title="Units" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_units" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Units</h1></asp:Content>
