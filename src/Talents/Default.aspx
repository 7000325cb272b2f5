<%@ Page Language="C#" CodeFile="Default.aspx.cs" Inherits="Talents_Default" %>
<html>
<body>
<form runat="server">
<p>Video title <asp:TextBox ID="TextBox1" runat="server" />
<asp:FileUpload ID="FileUpload1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="Upload video" OnClick="Button1_Click" />
<asp:Label ID="Label1" runat="server" /></p>
<p>Audio title <asp:TextBox ID="TextBox2" runat="server" />
<asp:FileUpload ID="FileUpload2" runat="server" />
<asp:Button ID="Button2" runat="server" Text="Upload audio" OnClick="Button2_Click" />
<asp:Label ID="Label2" runat="server" /></p>
<p>Photo <asp:FileUpload ID="FileUpload3" runat="server" />
<asp:Button ID="Button3" runat="server" Text="Upload photo" OnClick="Button3_Click" />
<asp:Label ID="Label3" runat="server" /></p>
</form>
</body>
</html>
