<%@ Page Title="Bills report" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_report_bills" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Bills report</h1></asp:Content>
