<%@ Page Language="C#" Inherits="mohasebAcc.Login" %>
<html>
<head><title>Sign in</title></head>
<body>
    <form runat="server">
        User name <asp:TextBox ID="UserName" runat="server" />
        Password <asp:TextBox ID="Password" TextMode="Password" runat="server" />
        <asp:Button ID="LoginButton" Text="Sign in" OnClick="LoginButton_Click" runat="server" />
        <asp:Label ID="Message" runat="server" />
    </form>
</body>
</html>
