<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/InnerAdminMaster.master" AutoEventWireup="true" CodeFile="AdminMembers.aspx.cs" Inherits="Admin_AdminMember" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">

    <style type="text/css">
        .style1
        {
            width: 201px;
        }
    </style>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">

    <div align="center">
        
        <br />
        <asp:Label ID="lblnorecord" runat="server" Text="Sorry..!! No Records Found..!!" Visible="False" ForeColor="Red"></asp:Label>
        <br />
        <br />
        <asp:GridView ID="GrdMembshow" runat="server" CssClass="Gridview " Width="80%" AutoGenerateColumns="False"
            PageSize="10" AllowPaging="True" OnPageIndexChanging="GrdMembshow_PageIndexChanging">
            <Columns>
                <asp:TemplateField HeaderText="Delete">
                    <ItemTemplate>
                        <asp:ImageButton ID="imgbtn1" runat="server" ImageUrl="~/images/ico_delete.gif" ImageAlign="Middle"
                            OnClientClick="return confirm('Are you sure to delete this Member?');"
                            TeamID='<%# Eval("TeamID") %>' OnClick="DeleteMemberByID" />
                    </ItemTemplate>
                    <ItemStyle Width="4%" HorizontalAlign="Center" />
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Name">
                    <ItemTemplate>
                        <asp:LinkButton ID="lktitle" runat="server" Width="95%" Text='<%# Eval("MemberName") %>'
                            TeamID='<%# Eval("TeamID") %>' OnClick="OpenMemberByID"></asp:LinkButton>
                    </ItemTemplate>
                    <ItemStyle Width="4%" HorizontalAlign="Center" />
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Act">
                    <ItemTemplate>
                        <asp:CheckBox ID="ckAct" runat="server" Enabled="false" Checked='<%# (bool)Eval("Activate") %>' />
                    </ItemTemplate>
                    <ItemStyle Width="4%" HorizontalAlign="Center" />
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <br />
      
    </div>
</asp:Content>
