<%@ Page Title="Documents report" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_report_docs" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Documents report</h1></asp:Content>
