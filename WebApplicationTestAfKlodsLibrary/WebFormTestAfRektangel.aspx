<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebFormTestAfRektangel.aspx.cs" Inherits="WebApplicationTestAfKlodsLibraryKlads.WebFormTestAfRektangel" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Test af Rektangel</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="BtnBasisTestRektangel" runat="server" Text="Basis test af Rektangel" OnClick="BtnBasisTestRektangel_Click" />
        <asp:Button ID="BtnRektKartTest" runat="server" Text="Test af RektangelKartotek" OnClick="BtnRektKartTest_Click" />
        <asp:Button ID="BtnTestSort" runat="server" Text="Test sortering" OnClick="BtnTestSort_Click" />
        <br />
        <asp:TextBox ID="TbxLog" runat="server" TextMode="MultiLine" Rows="10" Columns="60"></asp:TextBox>
        <asp:ListBox ID="ListBox1" runat="server" Rows="10"></asp:ListBox>
    </form>
</body>
</html>
