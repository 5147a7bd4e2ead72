<%@ Page Language="C#" AutoEventWireup="true" Inherits="RALVIRO.Test.Test" %>
<!DOCTYPE html>
<html>
<head><title>Test</title></head>
<body>
    <form runat="server">
        <asp:Label ID="lblTest" runat="server" />
    </form>
</body>
</html>
