<%@ Page Title="Customer details 2" Language="C#" MasterPageFile="~/Main.Master" Inherits="pages_report_customer_details2" %>
<asp:Content ContentPlaceHolderID="main" runat="server"><h1>Customer details 2</h1></asp:Content>
