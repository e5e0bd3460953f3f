<%@ Page Title="New Advert" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="UserCreateNewAdv.aspx.cs" Inherits="SelraVel.Site.Presentation.Pages.User.UserCreateNewAdv" %>
<asp:Content ID="BodyContent" runat="server" ContentPlaceHolderID="MainContent">
    <h2>New Advert</h2>
    <table>
        <tr><td>Property type</td><td><telerik:RadComboBox ID="comboPropertyType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="comboPropertyType_SelectedIndexChanged" /></td></tr>
        <tr><td>Room type</td><td><telerik:RadComboBox ID="comboRoomType" runat="server" /></td></tr>
        <tr><td>Estate</td><td><telerik:RadComboBox ID="comboEstate" runat="server" /></td></tr>
        <tr><td>Purpose</td><td><telerik:RadComboBox ID="comboPurpose" runat="server" /></td></tr>
        <tr><td>Address</td><td><telerik:RadTextBox ID="txtAddress" runat="server" /></td></tr>
        <tr><td>Size</td><td><telerik:RadTextBox ID="txtSize" runat="server" /> <asp:Label ID="Label1" runat="server" Text="sq ft" /><asp:RangeValidator ID="RangeValidator4" runat="server" ControlToValidate="txtSize" Type="Double" MinimumValue="1" MaximumValue="10000" ErrorMessage="1 to 10000" /></td></tr>
        <tr><td>Bedrooms</td><td><telerik:RadTextBox ID="txtBedroom" runat="server" /><asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtBedroom" Type="Integer" MinimumValue="1" MaximumValue="10" ErrorMessage="1 to 10" /></td></tr>
        <tr><td>Bathrooms</td><td><telerik:RadTextBox ID="txtBathroom" runat="server" /><asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="txtBathroom" Type="Integer" MinimumValue="1" MaximumValue="10" ErrorMessage="1 to 10" /></td></tr>
        <tr><td>Price</td><td><telerik:RadTextBox ID="txtPrice" runat="server" /><asp:RangeValidator ID="RangeValidator3" runat="server" ControlToValidate="txtPrice" Type="Double" MinimumValue="10" MaximumValue="10000000" ErrorMessage="10 to 10000000" /></td></tr>
        <tr><td>Pictures</td><td><telerik:RadUpload ID="RadUpload1" runat="server" TargetFolder="~/ImageGallery/Ads/" OnFileExists="RadUpload1_FileExists" /></td></tr>
    </table>
    <asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btncreate_Click" />
    <asp:Button ID="btnClear" runat="server" Text="Clear" OnClick="btnClear_Click" CausesValidation="false" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
    <asp:Label ID="lbltesting" runat="server" />
</asp:Content>
