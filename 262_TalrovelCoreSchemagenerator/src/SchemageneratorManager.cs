/*
 * Shows AMainForm modally for a module id with the current working directory, returns its
 * UPWDocument after the dialog closes, then disposes the form.
 */
using Talrovel.Core.Schemagenerator.UniversalPipework;
using System;

namespace Talrovel.Core.Schemagenerator
{
    public static class SchemageneratorManager
    {
        public static UPWDocument Execute(int modulId)
        {
            using (var frm = new AMainForm(System.Environment.CurrentDirectory, modulId))
            {
                frm.ShowDialog();
                return frm.GetUPWDoc();
            }
        }
    }
}
