using System;
using System.Windows;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CAD;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi
{
	/// <summary>
	/// eine Transaktion auf lorviRen-Daten
	/// </summary>
	public class CadTransaction : IDisposable
	{
		private bool _committed;

		#region public Properties

		/// <summary>
		/// die Anzahl der aktiven Transactionen auf dem Document
		/// </summary>
		public static int TransactionsStarted { get; private set; }

		/// <summary>
		/// Das aktuelle Cad-Dokument
		/// </summary>
		public ICadDocument CadDocument { get; private set; }

		#endregion
		#region Construction

		public CadTransaction(ICadDocument cadDocument)
		{
			CadDocument = cadDocument;
		}
		#endregion

		#region public methods

		/// <summary>
		/// startet die Transaction
		/// </summary>
		public void BeginTransaction()
		{
			++TransactionsStarted;
			CadDocument.Document.BeginUndo();
		}

		/// <summary>
		/// beendet die Transaction, die alle Änderung übernimmt
		/// </summary>
		public void CommitTransaction()
		{
			if(_committed) return;
			_committed = true;

			CadDocument.Document.EndUndo();
			--TransactionsStarted;
		}

		/// <summary>
		/// beendet die Transaction, und verwirft alle Änderungen
		/// </summary>
		public void RollbackTransaction()
		{
			if (_committed) return;
			_committed = true;

			CadDocument.Document.PerformUndo();
			--TransactionsStarted;
		}

		public void Dispose()
		{
			if (!_committed)
				CommitTransaction();
		}
		#endregion
	}
}
