<%@ Page Title="Edit Advert" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="EditAdvertisement.aspx.cs" Inherits="SelraVel.Site.Presentation.Pages.User.EditAdvertisement" %>
<asp:Content ID="BodyContent" runat="server" ContentPlaceHolderID="MainContent">
    <h2>Edit Advert <asp:Label ID="lblAdvertisementID" runat="server" /></h2>
    <table>
        <tr><td>Property type</td><td><telerik:RadComboBox ID="comboPropertyType" runat="server" /></td></tr>
        <tr><td>Room type</td><td><telerik:RadComboBox ID="comboRoomType" runat="server" /></td></tr>
        <tr><td>Estate</td><td><telerik:RadComboBox ID="comboEstate" runat="server" /></td></tr>
        <tr><td>Purpose</td><td><telerik:RadComboBox ID="comboPurpose" runat="server" /></td></tr>
        <tr><td>Address</td><td><telerik:RadTextBox ID="txtAddress" runat="server" /></td></tr>
        <tr><td>Size</td><td><telerik:RadTextBox ID="txtSize" runat="server" /> <asp:Label ID="Label2" runat="server" Text="sq ft" /></td></tr>
        <tr><td>Bedrooms</td><td><telerik:RadTextBox ID="txtBedroom" runat="server" /><asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtBedroom" Type="Integer" MinimumValue="1" MaximumValue="10" ErrorMessage="1 to 10" /></td></tr>
        <tr><td>Bathrooms</td><td><telerik:RadTextBox ID="txtBathroom" runat="server" /></td></tr>
        <tr><td>Price</td><td><telerik:RadTextBox ID="txtPrice" runat="server" /></td></tr>
        <tr><td>Posted</td><td><telerik:RadDatePicker ID="RadPostedDatePicker" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="RadPostedDatePicker" ErrorMessage="Required" /></td></tr>
        <tr><td>Rating</td><td><telerik:RadRating ID="radRateRating" runat="server" Enabled="false" /></td></tr>
        <tr><td>Pictures</td><td><telerik:RadUpload ID="RadUpload1" runat="server" TargetFolder="~/ImageGallery/Ads/" OnFileExists="RadUpload1_FileExists" /></td></tr>
    </table>
    <asp:Button ID="btnEdit" runat="server" Text="Update" OnClick="btnEdit_Click" />
    <asp:Button ID="btnReset" runat="server" Text="Reset" OnClick="btnReset_Click" CausesValidation="false" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
</asp:Content>
