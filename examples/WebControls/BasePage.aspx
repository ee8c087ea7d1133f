<%@ Page Language="C#" Inherits="Westwind.WebConnection.WebControls.wwWebBasePage" GeneratedSourceFile="webcontrols\BasePage_page.prg" %>
<%@ Register Assembly="Westwind.WebConnection.WebControls" Namespace="Westwind.WebConnection.WebControls" TagPrefix="ww" %>
<html>
<body>
    <ww:wwWebLabel runat="server" ID="lblTitle" Text="Rendered by FoxPro, not by ASP.NET" />
</body>
</html>
