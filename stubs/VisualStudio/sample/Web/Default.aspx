<%@ Page Language="C#" %>
<%@ Register Assembly="Westwind.WebConnection.WebControls" Namespace="Westwind.WebConnection.WebControls" TagPrefix="ww" %>
<ww:wwWebPage runat="server" ID="Default_Page" GeneratedSourceFile="Default_page.prg" />
<html>
<body>
    <form id="form1" runat="server">
        <ww:wwWebLabel runat="server" ID="lblMessage" Text="Hello from the sample page" />
    </form>
</body>
</html>
