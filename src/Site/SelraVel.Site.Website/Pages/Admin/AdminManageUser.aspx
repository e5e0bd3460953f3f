<%@ Page Title="Manage Users" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="AdminManageUser.aspx.cs" Inherits="SelraVel.Site.Presentation.Pages.Admin.AdminManageUser" %>
<asp:Content ID="BodyContent" runat="server" ContentPlaceHolderID="MainContent">
    <h2>Manage Users</h2>
    <telerik:RadGrid ID="rgdUsers" runat="server" OnNeedDataSource="rgdUsers_NeedDataSource" OnItemDataBound="rgdUsers_ItemDataBound"
        OnInsertCommand="rgdUsers_InsertCommand" OnUpdateCommand="rgdUsers_OnUpdateCommand">
        <MasterTableView CommandItemDisplay="Top">
            <Columns>
                <telerik:GridEditCommandColumn />
                <telerik:GridBoundColumn HeaderText="User name" DataField="UserName" />
                <telerik:GridBoundColumn HeaderText="E-mail" DataField="Email" />
                <telerik:GridBoundColumn HeaderText="Role" DataField="RoleName" />
                <telerik:GridBoundColumn HeaderText="First name" DataField="FirstName" />
                <telerik:GridBoundColumn HeaderText="Last name" DataField="LastName" />
                <telerik:GridBoundColumn HeaderText="Gender" DataField="Gender" />
                <telerik:GridBoundColumn HeaderText="Contact number" DataField="MobileNo" />
                <telerik:GridBoundColumn HeaderText="Approved" DataField="IsApproved" />
            </Columns>
            <EditFormSettings>
                <FormTemplate>
                    <table>
                        <tr><td>User name</td><td><telerik:RadTextBox ID="txtUserName" runat="server" Text='<%# Eval("UserName") %>' /></td></tr>
                        <tr><td>E-mail</td><td><telerik:RadTextBox ID="txtEmail" runat="server" Text='<%# Eval("Email") %>' /></td></tr>
                        <tr><td>Role</td><td><telerik:RadComboBox ID="ddlRoles" runat="server"
                            SelectedValue='<%# Container is Telerik.Web.UI.GridEditFormInsertItem ? "User" : Eval("RoleName") %>' /></td></tr>
                        <tr><td>Password</td><td><telerik:RadTextBox ID="txtPassword" runat="server" TextMode="Password" /></td></tr>
                        <tr><td>Confirm password</td><td><telerik:RadTextBox ID="txtPassword2" runat="server" TextMode="Password" /></td></tr>
                        <tr><td>First name</td><td><telerik:RadTextBox ID="txtFirstName" runat="server" Text='<%# Eval("FirstName") %>' /></td></tr>
                        <tr><td>Last name</td><td><telerik:RadTextBox ID="txtLastName" runat="server" Text='<%# Eval("LastName") %>' /></td></tr>
                        <tr><td>Gender</td><td><telerik:RadComboBox ID="ddlGender" runat="server" SelectedValue='<%# Eval("Gender") %>'>
                            <asp:ListItem Value="" /><asp:ListItem Value="Male" /><asp:ListItem Value="Female" /></telerik:RadComboBox></td></tr>
                        <tr><td>Contact number</td><td><telerik:RadTextBox ID="txtContactNo" runat="server" Text='<%# Eval("MobileNo") %>' /></td></tr>
                        <tr><td>Approved</td><td><asp:CheckBox ID="chkIsApproved" runat="server" Checked='<%# Eval("IsApproved") %>' /></td></tr>
                    </table>
                    <asp:Button ID="btnSave" runat="server" Text="Save" CommandName="Update" />
                    <asp:Button ID="btnCancel" runat="server" Text="Cancel" CommandName="Cancel" CausesValidation="false" />
                </FormTemplate>
            </EditFormSettings>
        </MasterTableView>
    </telerik:RadGrid>
</asp:Content>
