<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Comment.ascx.cs" Inherits="SelraVel.Site.Presentation.UserControls.Comment" %>
<div class="comment">
    <telerik:RadTextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="3" Columns="60" />
    <asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
    <asp:Label ID="lblPostedDate" runat="server" />
</div>
