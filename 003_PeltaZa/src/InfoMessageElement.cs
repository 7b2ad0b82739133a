/*
 * Holds one entry of the message history: title, text, severity and creation time. These are set
 * either through the full constructor or by an object initializer. TimedTitle prefixes the title
 * with the creation time as 24-hour hours and minutes, and is recomputed on each read. For
 * example, a message created at 14:05 with the title Saved reads "14:05 Saved".
 */
using System.ComponentModel;
using PeltaZa.BL.Enums;

namespace PeltaZa.Handlers.Alerts.InfoMessages;

internal class InfoMessageElement : INotifyPropertyChanged
{
    #region Properties
    public DateTime CreationDateTime { get; set; }

    public string Text { get; set; }

    public string Title { get; set; }

    public EnumInfoMessageType MessageType { get; set; }
    #endregion Properties

    #region Ctors

    public InfoMessageElement()
    {
    }

    public InfoMessageElement(string title, string text, DateTime creationDateTime, EnumInfoMessageType messageType)
    {
        CreationDateTime = creationDateTime;
        Text = text;
        Title = title;
        MessageType = messageType;
    }
    #endregion Ctors

    #region Public Events

    public event PropertyChangedEventHandler? PropertyChanged;
    #endregion Public Events

    #region Private Methods

    private void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion Private Methods

    #region Public Properties

    public string TimedTitle => $"{CreationDateTime:HH:mm} {Title}";
    #endregion Public Properties
}
