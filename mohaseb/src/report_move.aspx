<%@ Page Title="Moves report" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_report_move" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Moves report</h1></asp:Content>
