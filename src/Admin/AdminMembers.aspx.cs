/*
 * Admin page that lists members in a paged grid, deletes a member or opens them for editing by the
 * TeamID attribute on the clicked button, and handles toolbar button events. Each grid refresh
 * goes through FillGrid, which reloads the member list from the database and rebinds.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MVPClassLib.DataAccess;
using AlravanMVP.General;

public partial class Admin_AdminMember : System.Web.UI.Page, IButtonEvents
{
    AdminCommonFunctions ObjACF = new AdminCommonFunctions(new DataAccess("DBServer", "DBCredential"));

    protected void Page_Load(object sender, EventArgs e)
    {

        lblnorecord.Visible = false;
        // The grid is bound only on first load; postbacks rely on view state until an event
        // rebinds it.
        if (!IsPostBack)
        {
            FillGrid();
            Label head = Master.FindControl("lblPageHEading").FindControl("lblPageHEading") as Label;
            head.Text = "Members Master";
        }

    }

    public void FillGrid()
    {
        GrdMembshow.DataSource = ObjACF.GetAdminMembers();
        GrdMembshow.DataBind();
    }
    protected void btnsearch_Click(object sender, EventArgs e)
    {

    }

    protected void GrdMembshow_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new page index must be set before rebinding, or the grid shows the old page.
        GrdMembshow.PageIndex = e.NewPageIndex;
        FillGrid();
    }

    protected void DeleteMemberByID(object sender, EventArgs e)
    {
        ImageButton imgbtn = (ImageButton)sender;
        // Convert.ToInt32 throws if the TeamID attribute is not numeric.
        int ID = Convert.ToInt32(imgbtn.Attributes["TeamID"].ToString());
        ObjACF.DeleteMember(ID);
        // Rebinding removes the deleted row from the grid.
        FillGrid();
    }
    #region Button Events
    public bool AddButtonClicked()
    {
        // Passes MID 0, while OpenMemberByID passes the clicked member's TeamID.
        Response.Redirect("AddMembers.aspx?MID=" + 0);
        // Response.Redirect(url) ends the response, so this return is not reached.
        return true;

    }

    protected void OpenMemberByID(object sender, EventArgs e)
    {
        LinkButton lnkbtn = (LinkButton)sender;
        int ID = Convert.ToInt32(lnkbtn.Attributes["TeamID"].ToString());
        Response.Redirect("AddMembers.aspx?MID=" + ID);
    }
    public bool EditButtonClicked()
    {
        return true;
    }
    public bool DeleteButtonClicked()
    {
        return true;
    }
    public bool SaveButtonClicked()
    {
        return true;
    }
    public bool CancelButtonClicked()
    {

        Response.Redirect("~/Admin/Default.aspx");
        return true;
    }
    #endregion
    protected void btnShowAll_Click(object sender, EventArgs e)
    {
        FillGrid();
    }
}
