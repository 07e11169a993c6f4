<%@ Page Title="Daily report" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_report_daily" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Daily report</h1></asp:Content>
