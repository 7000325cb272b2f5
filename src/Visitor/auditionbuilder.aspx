<%-- Stand-in for the site's sign-in page, which is not part of this project. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected void Button1_Click(object sender, EventArgs e)
    {
        short id;
        if (short.TryParse(TextBox1.Text, out id))
        {
            Session["userid"] = id;
            Response.Redirect("~/Talents/Default.aspx");
        }
    }
</script>
<html>
<body>
<form runat="server">
<p>User id <asp:TextBox ID="TextBox1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="Sign in" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
