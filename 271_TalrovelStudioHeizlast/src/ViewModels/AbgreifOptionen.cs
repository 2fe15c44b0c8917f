using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Talrovel.Studio.Engine.ViewModels;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Views.Abgreifen;

namespace Talrovel.Studio.Heizlast.ViewModels
{
	[DataContract]
	public class AbgreifOptionen : ViewModelBase
	{
		#region members

		private ObservableCollection<string> _UValues;
		private int _SelectedUValueIndex;
		private BauteilTyp? _UValueType;
		private bool _AbzugsflaecheEnabled = true,
					 _UhrzeigersinnEnabled = true,
					 _WandstaerkeEnabled = true,
					 _UValueKurzBezeichnungEnabled = true;

		private IEnumerable<string> UValuesToFill;

		#endregion

		#region ctors

		public AbgreifOptionen()
		{
			Init();
		}

		#endregion
		
		#region props
		
		public HeizlastGewerkViewModel HeizlastGewerkViewModel
		{
			get;
			set;
		}

		HeizlastProvider _HeizlastProvider
		{
			get
			{
				return App.Current.Resources["HeizlastProvider"] as HeizlastProvider;
			}
		}

		#region UWertAuswahlen

		private Dictionary<BauteilTyp, string> _UWertAuswahlen;
		[DataMember]
		public Dictionary<BauteilTyp, string> UWertAuswahlen
		{
			get
			{
				return _UWertAuswahlen;
			}
			set
			{
				if (_UWertAuswahlen != value)
				{
					_UWertAuswahlen = value;
					ViewModelHasChanged("UWertAuswahlen");
				}
			}
		}

		#endregion

		#region Init

		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			_AbzugsflaecheEnabled = _UhrzeigersinnEnabled = _WandstaerkeEnabled = _UValueKurzBezeichnungEnabled = true;
			Init();
		}


		private void Init()
		{
			UWertAuswahlen = new Dictionary<BauteilTyp, string>();
		}

		#endregion

		#region enabled props

		public bool UhrzeigersinnEnabled
		{
			get { return _UhrzeigersinnEnabled; }
			set { _UhrzeigersinnEnabled = value; ViewModelHasChanged("UhrzeigersinnEnabled"); }
		}

		public bool AbzugsflaecheEnabled
		{
			get { return _AbzugsflaecheEnabled; }
			set { _AbzugsflaecheEnabled = value; ViewModelHasChanged("AbzugsflaecheEnabled"); }
		}

		public bool WandstaerkeEnabled
		{
			get { return _WandstaerkeEnabled; }
			set { _WandstaerkeEnabled = value; ViewModelHasChanged("WandstaerkeEnabled"); }
		}

		#endregion

		#endregion

		#region methods

		public bool UserInputWallEnabled
		{
			set
			{
				WandstaerkeEnabled = value;
				UhrzeigersinnEnabled = value;
				AbzugsflaecheEnabled = value;
			}
		}

		public bool UserInputWindowEnabled
		{
			set
			{
				WandstaerkeEnabled = false;
				UhrzeigersinnEnabled = value;
				AbzugsflaecheEnabled = value;
			}
		}

		public bool UserInputHorizontalesBauteilEnabled
		{
			set
			{
				WandstaerkeEnabled = false;
				UhrzeigersinnEnabled = false;
				AbzugsflaecheEnabled = value;
			}
		}


		public void SetUValuesFromDhci()
		{
			var t = UValueType;
			if (t == null) return;

            var uvalues = _HeizlastProvider.HoleGewerkedef(t.Value);
            FillUValues(uvalues.Bauteil.Select(u => u.Ubez));


			if (!UWertAuswahlen.ContainsKey(t.Value))
			{
				
				UWertAuswahlen.Add(t.Value, uvalues.Bauteil.First().Ubez);
				SelectedUValueIndex = 0;
			}
			else
			{
                var index = uvalues.Bauteil.Select(u => u.Ubez).ToList().IndexOf(UWertAuswahlen[t.Value]);
                if (index < 0)
                {
                    index = 0;
                    UWertAuswahlen[t.Value] = uvalues.Bauteil.First().Ubez;
                }
                SelectedUValueIndex = index;
            }
		}

		public BauteilTyp? UValueType
		{
			get { return _UValueType; }
			set
			{
				if (_UValueType != value)
				{
					_UValueType = value.HasValue ? value.Value : value;
					ViewModelHasChanged("UValueType");
				}
			}
		}

		#region UValueKurzBezeichnung

		private string _UValueKurzBezeichnung;
		public string UValueKurzBezeichnung
		{
			get { return _UValueKurzBezeichnung; }
			set 
			{
				if (_UValueKurzBezeichnung != value)
				{
					_UValueKurzBezeichnung = value; 
					ViewModelHasChanged("UValueKurzBezeichnung");
				}
			}
		}

		internal string GetDefaultUValue()
		{
			return UValues.ToArray()[SelectedUValueIndex];
		}

		#endregion

		[SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.GC.Collect")]
		void PruefeNodeAnzahl()
		{
#if DEBUG
			var someovm = HeizlastGewerkViewModel.Nodes.CreateSomeObservableCollection<HeizlastAbgreifenBauteilGruppeViewModel, AbgreifenBauteilmassenViewModel>(h => h.ViewModels);
#else
			var count = CodeThisProperlyUtil.CalculateCount(HeizlastGewerkViewModel.Nodes);
			GC.Collect();
			var someovm = HeizlastGewerkViewModel.Nodes.CreateSomeObservableCollection<HeizlastAbgreifenBauteilGruppeViewModel, AbgreifenBauteilmassenViewModel>(h => h.ViewModels);
			var count2 = CodeThisProperlyUtil.CalculateCount(HeizlastGewerkViewModel.Nodes);
			Debug.Assert(count == count2);
#endif
		}

		public bool UValueKurzBezeichnungEnabled
		{
			get { return _UValueKurzBezeichnungEnabled; }
			set
			{
				if (_UValueKurzBezeichnungEnabled != value)
				{
					_UValueKurzBezeichnungEnabled = value;
					ViewModelHasChanged("UValueKurzBezeichnungEnabled");
				}
			}
		}

		#region MitUhrzeigersinn

		private bool _MitUhrzeigersinn = true;
		[DataMember]
		public bool MitUhrzeigersinn
		{
			get { return _MitUhrzeigersinn; }
			set 
			{
				if (_MitUhrzeigersinn != value)
				{
					_MitUhrzeigersinn = value; 
					ViewModelHasChanged("MitUhrzeigersinn");
				}
			}
		}

		#endregion

		#region Abzugsflaeche

		private bool _Abzugsflaeche = true;
		[DataMember]
		public bool Abzugsflaeche
		{
			get 
			{
				return _Abzugsflaeche; 
			}
			set
			{
				if (_Abzugsflaeche != value)
				{
					_Abzugsflaeche = value;
					ViewModelHasChanged("Abzugsflaeche");
				}
			}
		}

		#endregion

		#region WandstaerkeCm

		private double _WandstaerkeCm = 0;
		[DataMember]
		public double WandstaerkeCm
		{
			get { return _WandstaerkeCm; }
			set
			{
				if (_WandstaerkeCm != value)
				{
					_WandstaerkeCm = value;
					ViewModelHasChanged("WandstaerkeCm");
				}
			}
		}

		#endregion

		public void FillUValues(IEnumerable<string> values)
		{
			UValuesToFill = values;
			if (values == null) return;

			if (_UValues == null)
			{
				_UValues = new ObservableCollection<string>(values);
				ViewModelHasChanged("UValues");
			}
			else
			{
				_UValues.Clear();
				foreach (var value in values) _UValues.Add(value);
			}
		}

		public ObservableCollection<string> UValues
		{
			get { return _UValues; }
		}

		public int SelectedUValueIndex
		{
			get { return _SelectedUValueIndex; }
			set 
			{
				if (_SelectedUValueIndex != value)
				{
					_SelectedUValueIndex = value; 
					ViewModelHasChanged("SelectedUValueIndex");
				}
			}
		}

		
		/// <summary>
		/// um weniger arbeiten zu müssen, rufe ich diese methode auf, falls z.B die
		/// bauteilklasse im combobox geändert wird. die spezifischen uwerte, der im gewerk alteriert werden
		/// sind dann immer, sollte alles funktioniert haben, richtig.
		/// </summary>
		public void RefreshAbgreifOptionen()
		{
			if (UValues != null) UValues.Clear();

			FillUValues(HeizlastGewerkViewModel == null || HeizlastGewerkViewModel.Gewerk == null || 
						HeizlastGewerkViewModel.Gewerk.Gewerkdef == null || HeizlastGewerkViewModel.Gewerk.Gewerkdef.Bauteil == null ? 
							new string[]{} : HeizlastGewerkViewModel.Gewerk.Gewerkdef.Bauteil.Select(u => u.Ubez));
			SelectedUValueIndex = 0;
		}

		#endregion
	}
}
