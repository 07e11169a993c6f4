<%@ Page Title="Adjustments report" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_report_adj" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Adjustments report</h1></asp:Content>
