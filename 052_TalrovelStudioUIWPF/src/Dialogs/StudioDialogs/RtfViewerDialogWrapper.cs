/*
 * Shows RTF content from a file, an application resource or a stream in an RtfViewerDialog, unless
 * the user has suppressed that dialog key. The suppressed keys are loaded as a list from a fresh
 * user data repository under "DisableDialogs", handed to the dialog to edit, and saved back after
 * it closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Ui.Wpf.ViewModels;
using Talrovel.Studio.Engine.ResolvedDialogs;

namespace Talrovel.Studio.UI.WPF.Dialogs.StudioDialogs
{
    internal class RtfViewerDialogWrapper : IRtfViewerDialog
    {
        private const string StrDoNotShowAgainDialogs = "DisableDialogs";
        private readonly Func<RtfViewerDialog> _rtfViewerDialogFactory;
        private readonly Func<IUserDataRepository> _objectRepositoryFactory;

        public RtfViewerDialogWrapper(
            Func<RtfViewerDialog> rtfViewerDialogFactory,
            Func<IUserDataRepository> objectRepositoryFactory)
        {
            _rtfViewerDialogFactory = rtfViewerDialogFactory;
            _objectRepositoryFactory = objectRepositoryFactory;
        }

        public void ShowRtfViewerDialog(string dialogKey, string filename)
        {
            // The stream stays open until the modal dialog has returned.
            using (FileStream str = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                ShowRtfViewerDialog(dialogKey, str);
            }
        }

        public void ShowRtfViewerDialog(string dialogKey, string assemblyName, string filename)
        {
            using (Stream manifestResourceStream = System.Windows.Application.GetResourceStream(new Uri(string.Format("pack://application:,,,/{0};component/{1}", assemblyName, filename))).Stream)
            {
                ShowRtfViewerDialog(dialogKey, manifestResourceStream);
            }
        }

        public void ShowRtfViewerDialog(string dialogKey, Stream rtfStream)
        {
            var userDataRepository = _objectRepositoryFactory();
            List<string> doNotShowAgainDialogList = userDataRepository.LoadObject<List<string>>(StrDoNotShowAgainDialogs);
            // Holding only Control bypasses the suppression; the equality test fails if Shift or
            // Alt is also held.
            if (!doNotShowAgainDialogList.Contains(dialogKey) || Control.ModifierKeys == Keys.Control)
            {
                _rtfViewerDialogFactory().ShowRtfViewerDialog(dialogKey, rtfStream, doNotShowAgainDialogList);
                // Saved only when the dialog was shown, because the dialog changes this same list
                // on close.
                userDataRepository.SaveObject(doNotShowAgainDialogList, StrDoNotShowAgainDialogs);
            }
        }
    }
}
