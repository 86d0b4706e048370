/*
 * Forwards each toolbar click on the admin master page to the content page, which must implement
 * IButtonEvents; the returned bool is ignored.
 */
using System;
using AlravanMVP.General;

public partial class Admin_InnerAdminMaster : System.Web.UI.MasterPage
{
    /// <summary>
    /// If a content page on this master doesn't implement the interface, the cast throws
    /// InvalidCastException.
    /// </summary>
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        ((IButtonEvents)Page).AddButtonClicked();
    }
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        ((IButtonEvents)Page).EditButtonClicked();
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        ((IButtonEvents)Page).DeleteButtonClicked();
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        ((IButtonEvents)Page).SaveButtonClicked();
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        ((IButtonEvents)Page).CancelButtonClicked();
    }
}
