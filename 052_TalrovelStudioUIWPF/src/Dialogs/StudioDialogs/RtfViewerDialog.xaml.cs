/*
 * Modal RTF viewer with a "do not show again" check box. The caller passes a dialog key, an RTF
 * stream and a shared list of suppressed keys. The dialog loads the stream, checks the box if the
 * key is already listed, and on close adds the key to or removes it from that same list, so the
 * caller can persist the change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.UI.WPF.Dialogs.StudioDialogs
{
    /// <summary>
    ///     Interaction logic for RtfViewerDialog.xaml
    /// </summary>
    public partial class RtfViewerDialog
    {
        private List<string> _doNotShowAgainDialogList;
        private string _dialogKey;

        public RtfViewerDialog()
        {
            InitializeComponent();
        }

        public RtfViewerDialog(TalrovelDialogViewModel viewModel)
            : this()
        {
            DataContext = viewModel;
        }

        public void ShowRtfViewerDialog(string dialogKey, Stream rtfStream, List<string> doNotShowAgainDialogList)
        {
            // Key and list are stored before the dialog shows, because ShowDialogIntern and
            // OnClosed both read them.
            _doNotShowAgainDialogList = doNotShowAgainDialogList;
            _dialogKey = dialogKey;
            LoadFromStream(rtfStream);
            ShowDialogIntern();
        }

        private void ShowDialogIntern()
        {
            // The caller's override cursor is kept and restored in finally, so a busy cursor
            // returns once the modal dialog closes, even after an exception.
            Cursor busyState = Mouse.OverrideCursor;

            try
            {
                CbNoShowAgain.IsChecked = _doNotShowAgainDialogList.Contains(_dialogKey);
                Mouse.OverrideCursor = Cursors.Arrow;
                Owner = Application.Current.MainWindow;
                ShowDialog();
            }
            finally
            {
                Mouse.OverrideCursor = busyState;
            }
        }

        private void LoadFromStream(Stream rtfStream)
        {
            TextRange textRange = new TextRange(RtfBox.Document.ContentStart, RtfBox.Document.ContentEnd);
            textRange.Load(rtfStream, DataFormats.Rtf);
        }

        protected override void OnClosed(EventArgs e)
        {
            if ((CbNoShowAgain.IsChecked ?? false) && !_doNotShowAgainDialogList.Contains(_dialogKey))
            {
                _doNotShowAgainDialogList.Add(_dialogKey);
            }

            // Uses true as the default for null, so an indeterminate box leaves the list
            // unchanged.
            if (!(CbNoShowAgain.IsChecked ?? true) && _doNotShowAgainDialogList.Contains(_dialogKey))
            {
                _doNotShowAgainDialogList.Remove(_dialogKey);
            }

            base.OnClosed(e);
        }
    }
}
