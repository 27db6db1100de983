<%@ Page Language="C#" Inherits="InfoCenter.WebConsole.Default" %>
<!DOCTYPE html>
<html>
<head>
    <title>InfoCenter</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DataList ID="computersList" runat="server" OnItemCommand="ComputersList_ItemCommand">
            <ItemTemplate>
                <asp:LinkButton ID="lnkComputer" runat="server" CommandArgument='<%# Eval("Name") %>' Text='<%# Eval("Name") %>' />
                <%# Eval("Ip") %> <%# Eval("UserName") %> <%# Eval("OsVersion") %> <%# Eval("RecentActivity") %>
            </ItemTemplate>
        </asp:DataList>
        <asp:Label ID="lblCurrentComp" runat="server" />
        <asp:GridView ID="processesGrid" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="Name" HeaderText="Name" />
                <asp:BoundField DataField="Pid" HeaderText="Pid" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
