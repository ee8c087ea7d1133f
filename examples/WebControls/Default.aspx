<%@ Page Language="C#" %>
<%@ Register Assembly="Westwind.WebConnection.WebControls" Namespace="Westwind.WebConnection.WebControls" TagPrefix="ww" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        repCustomers.DataSource = new[] {
            new { Name = "Alice Smith", City = "Oslo" },
            new { Name = "Bruno Costa", City = "Lisbon" },
            new { Name = "Chen Wei", City = "Taipei" }
        };
        repCustomers.DataBind();
    }
</script>
<ww:wwWebPage runat="server" ID="Default_Page" GeneratedSourceFile="webcontrols\Default_page.prg" ErrorIconUrl="~/images/warning.gif" AuthenticationMode="UserSecurity" CacheDuration="600" />
<html>
<body>
<form id="form1" runat="server">
    <ww:wwWebLabel runat="server" ID="lblTitle" Text="Customer" />
    <ww:wwWebLabel runat="server" ID="lblNoText" />
    <ww:wwWebTextBox runat="server" ID="txtName" Text="Alice Smith" ControlSource="Customer.Name" IsRequired="true" UserFieldName="Name" />
    <ww:wwWebCheckBox runat="server" ID="chkActive" Text="Active" Checked="true" ControlSource="Customer.Active" />
    <ww:wwWebDropDownList runat="server" ID="lstCity" ControlSource="Customer.City">
        <asp:ListItem Value="OSL">Oslo</asp:ListItem>
        <asp:ListItem Value="LIS" Selected="true">Lisbon</asp:ListItem>
    </ww:wwWebDropDownList>
    <ww:wwWebListBox runat="server" ID="lstTags" ControlSource="Customer.Tags">
        <asp:ListItem Value="VIP">Very important</asp:ListItem>
        <asp:ListItem Value="NEW">New</asp:ListItem>
    </ww:wwWebListBox>
    <ww:wwWebHiddenField runat="server" ID="hidId" Value="42" ControlSource="Customer.Id" />
    <ww:wwWebImage runat="server" ID="imgPhoto" ImageUrl="~/images/photo.png" ControlSource="Customer.Photo" />
    <ww:wwWebPanel runat="server" ID="pnlDetails" VisibleExpression="Customer.Active">
        <ww:wwWebLiteral runat="server" ID="litBalance" ControlSource="Customer.Balance" ControlSourceFormat="9,999.99">1,234.50</ww:wwWebLiteral>
    </ww:wwWebPanel>
    <p><ww:wwWebUserControl runat="server" ID="ucFooter" ControlClass="Footer" GeneratedSourceFile="webcontrols\Footer.prg" /></p>
    <ww:wwWebRepeater runat="server" ID="repCustomers">
        <ItemTemplate><div><%# Eval("Name") %> (<%# Eval("City") %>)</div></ItemTemplate>
    </ww:wwWebRepeater>
    <ww:wwWebRepeater runat="server" ID="repOrders" />
</form>
</body>
</html>
