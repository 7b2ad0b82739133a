/*
 * Exposes InfoMessagesManager's static InfoMessagesList as Messages, so clearing or removing here
 * changes the one collection that all its users share.
 */
using PeltaZa.Handlers.Alerts.InfoMessages;
using System.Collections.ObjectModel;

namespace PeltaZa.Controls.MessagesList
{
    internal class MessagesListViewModel
    {
        public ObservableCollection<InfoMessageElement> Messages 
        {
            get
            {
                return InfoMessagesManager.InfoMessagesList;
            }
        }

        public void ClearMessages()
        {
            Messages.Clear();
        }
        public void RemoveMessage(InfoMessageElement message)
        {
            Messages.Remove(message);
        }
    }
}
