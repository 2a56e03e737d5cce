using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace App.Grids
{
    public class QueryArgs : EventArgs
    {
    }

    public class NavigationArgs : CancelEventArgs
    {
    }

    public class DeferredLoadArgs : EventArgs
    {
    }

    public class ChangeEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A key press the main window is about to process; a handler sets Handled or changes KeyData.
    /// </summary>
    public sealed class CommandKeyEventArgs : QueryArgs
    {
        public CommandKeyEventArgs(ref Message message, Keys keyData)
        {
            Message = message;
            KeyData = keyData;
        }

        public Message Message { get; }

        public Keys KeyData { get; set; }

        public bool Handled { get; set; }
    }

    /// <summary>
    /// A backstage tab about to be selected; a handler may cancel the selection.
    /// </summary>
    public sealed class BackstageItemSelectEventArgs : NavigationArgs
    {
        public BackstageItemSelectEventArgs(BackstageViewTabItem currentTab, BackstageViewTabItem nextTab)
        {
            CurrentTab = currentTab;
            NextTab = nextTab;
        }

        public BackstageViewTabItem CurrentTab { get; }

        public BackstageViewTabItem NextTab { get; }
    }
}
