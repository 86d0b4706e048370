namespace AlravanMVP.General
{
    // The admin master's toolbar buttons call these on the content page.
    public interface IButtonEvents
    {
        bool AddButtonClicked();
        bool EditButtonClicked();
        bool DeleteButtonClicked();
        bool SaveButtonClicked();
        bool CancelButtonClicked();
    }
}
