/*
 * Shows a TrinkwasserLeitungsFührung model on a tree-view editor page and passes two numeric
 * values straight through to it, each range-annotated.
 */
using System;
using Talrovel.Common.Models.Placements;
using Talrovel.Common.UI.ViewModels;
using Talrovel.Common.ViewModels;
using Talrovel.Common.WPF.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Core.CadApi.Entities;
using Talrovel.Core.EntityModel.Pipework.Models.Placements;
using Talrovel.Core.Rbz.Services.Configuration;
using Telerik.Windows.Controls.TreeView;

#region Trinkwasser Teil

using System.ComponentModel.DataAnnotations;

#endregion Trinkwasser Teil

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Trinkwasser
{
	[TreeViewEditorItem("Trinkwaser", "Leitungsführung", "Trinkwasserleitungsführungskonfiguration bearbeiten", 200)]
	public class TrinkwasserLeitungsführungsViewModel : TalrovelDialogViewModel
	{
		/// <summary>
		/// Must be set before VerzugPwc or VerzugPwh is used, because both dereference it without a
		/// null check.
		/// </summary>
		public TrinkwasserLeitungsFührung Model { get;  set; }

		#region Trinkwasser Teil

		/// <summary>
		/// The setter does not enforce 180 to 500 itself; only this attribute declares the range.
		/// </summary>
		[Range(180d, 500d, ErrorMessage = "Der Wert für die Höhe des Leitungsverzuges muss zwischen 180 und 500 liegen.")]
		public Double VerzugPwc
		{
			get
			{
				return Model.VerzugPwc;
			}
			set
			{
				// Changes of 0.1 or less are dropped: with 200 stored, 200.05 keeps 200, while
				// 200.2 is written.
				if (Math.Abs(Model.VerzugPwc - value) > 0.1)
				{
					Model.VerzugPwc = value;
				}
			}
		}

		[Range(180d, 500d, ErrorMessage = "Der Wert für die Höhe des Leitungsverzuges muss zwischen 180 und 500 liegen.")]
		public Double VerzugPwh
		{
			get
			{
				return Model.VerzugPwh;
			}
			set
			{
				// Same 0.1 threshold as VerzugPwc.
				if (Math.Abs(Model.VerzugPwh - value) > 0.1)
				{
					Model.VerzugPwh = value;
				}
			}
		}

		#endregion Trinkwasser Teil
	}
}
