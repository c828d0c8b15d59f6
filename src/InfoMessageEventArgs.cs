/*
 * Wraps an InfoMessageData, set once at construction, so a view can send a message with its
 * colours through EventManager.
 */
using System;

namespace Obtedex.EncoreBasic.Infrastructure.DataContainers
{
    public class InfoMessageEventArgs : EventArgs
    {
        public InfoMessageEventArgs(InfoMessageData infoMessageData)
        {
            InfoMessageData = infoMessageData;
        }

        public InfoMessageData InfoMessageData { get; private set; }
    }
}
