/*
 * Keeps the application-wide message history and mirrors each new message in a snackbar. Every Add
 * method builds an InfoMessageElement stamped with local time and passes it to AddMessage.
 * AddMessage queues work on the UI dispatcher that inserts the element at the top of the shared
 * collection and shows it through the AlertsManager given to InitAlertsManager. AddWarning,
 * AddError and AddCompleted run the title and text through MessagesRepository first. The
 * response-based methods use the names and messages as given.
 */
using System.Collections.ObjectModel;
using System.Windows;
using PeltaZa.BL;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;

namespace PeltaZa.Handlers.Alerts.InfoMessages;

internal static class InfoMessagesManager
{
    #region Public Properties

    /// <summary>
    /// The newest message sits at index 0 because AddMessage inserts there.
    /// </summary>
    public static ObservableCollection<InfoMessageElement> InfoMessagesList { get; private set; } = new ObservableCollection<InfoMessageElement>();

    private static AlertsManager? _alertsManager;
    #endregion Public Properties

    #region Public Methods

    public static void AddMessage(InfoMessageElement infoMessage)
    {
        // BeginInvoke queues the work instead of waiting for it, so the message reaches the list
        // after this method returns. InitAlertsManager must have run before the queued work
        // executes, since that work calls the stored manager.
        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
        {
            InfoMessagesList.Insert(0, infoMessage);

            // A null or empty title is shown in the snackbar as "Error" whatever the message type,
            // while the list entry keeps its empty title.
            if (string.IsNullOrEmpty(infoMessage.Title))
            {
                _alertsManager.ShowSnackbar("Error", infoMessage.Text, InfoBarHelper.GetIconForSeverity(infoMessage.MessageType), InfoBarHelper.GetAppearanceForSeverity(infoMessage.MessageType));
            }
            else
            {
                _alertsManager.ShowSnackbar(infoMessage.Title, infoMessage.Text, InfoBarHelper.GetIconForSeverity(infoMessage.MessageType), InfoBarHelper.GetAppearanceForSeverity(infoMessage.MessageType));
            }
        }));
    }

    public static void AddUxResponseWarning(UxResponseWarning uxResponseWarning)
    {
        AddMessage(new InfoMessageElement()
        {
            Title = uxResponseWarning.WarningName,
            Text = uxResponseWarning.WarningMessage,
            MessageType = EnumInfoMessageType.Warning,
            CreationDateTime = DateTime.Now
        });
    }

    public static void AddUxResponseError(UxResponseError uxResponseError)
    {
        AddMessage(new InfoMessageElement()
        {
            Title = uxResponseError.ErrorName,
            Text = uxResponseError.ErrorMessage,
            MessageType = EnumInfoMessageType.Error,
            CreationDateTime = DateTime.Now
        });
    }

    /// <summary>
    /// Non-empty input is treated as a repository key; null or empty input is returned unchanged
    /// without a lookup.
    /// </summary>
    static string Translate(string keyOrText)
    {
        if (!string.IsNullOrEmpty(keyOrText))
        {
            return MessagesRepository.Instance.Get(keyOrText);
        }
        return keyOrText;
    }

    public static void AddWarning(string title, string text)
    {
        AddMessage(new InfoMessageElement()
        {
            Title = Translate(title),
            Text = Translate(text),
            MessageType = EnumInfoMessageType.Warning,
            CreationDateTime = DateTime.Now
        });
    }

    public static void AddError(string title, string text)
    {
        AddMessage(new InfoMessageElement()
        {
            Title = Translate(title),
            Text = Translate(text),
            MessageType = EnumInfoMessageType.Error,
            CreationDateTime = DateTime.Now
        });
    }

    public static void AddCompleted(string title, string text)
    {
        AddMessage(new InfoMessageElement()
        {
            Title = Translate(title),
            Text = Translate(text),
            MessageType = EnumInfoMessageType.Success,
            CreationDateTime = DateTime.Now
        });
    }
    #endregion Public Methods

    #region Initialization
    public static void InitAlertsManager(AlertsManager alertsManager)
    {
        _alertsManager = alertsManager;
    }
    #endregion Initialization
}
