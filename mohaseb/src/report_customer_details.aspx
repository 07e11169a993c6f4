<%@ Page Title="Customer details" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_report_customer_details" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Customer details</h1></asp:Content>
