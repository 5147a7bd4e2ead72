<%@ Page Language="C#" Inherits="ZEN_BLL.BasePage" MasterPageFile="~/Site.master" %>
<asp:Content ContentPlaceHolderID="icerik" runat="server">
  <p>Culture: <span id="kultur"><%= System.Threading.Thread.CurrentThread.CurrentCulture.Name %></span></p>
  <p>Today: <%= DateTime.Today.ToString("D") %>, <%= (1234.5).ToString("N1") %></p>
</asp:Content>
