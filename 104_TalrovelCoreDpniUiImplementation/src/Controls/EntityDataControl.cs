using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Dpni.Ui.Implementation.Controls
{
    /// <summary>
    /// Lists the stored entity data of the selected components: one line per drawing handle with
    /// the size and the bytes of its data. Generated components and those without a handle have
    /// no entity data and are skipped.
    /// </summary>
    public class EntityDataControl : UserControl
    {
        public static readonly DependencyProperty RohrnetzBauteileProperty = DependencyProperty.Register(
            "RohrnetzBauteile", typeof(IEnumerable<IRohrnetzBauteil>), typeof(EntityDataControl),
            new PropertyMetadata(null, (d, e) => ((EntityDataControl)d).Refresh((IEnumerable<IRohrnetzBauteil>)e.NewValue)));

        private readonly ListBox _listBox = new ListBox();

        public EntityDataControl()
        {
            Content = _listBox;
        }

        public IEnumerable<IRohrnetzBauteil> RohrnetzBauteile
        {
            get => (IEnumerable<IRohrnetzBauteil>)GetValue(RohrnetzBauteileProperty);
            set => SetValue(RohrnetzBauteileProperty, value);
        }

        /// <summary>
        /// Reads the data of a drawing handle; null when it has none.
        /// </summary>
        public Func<string, byte[]> GetEntityData { get; set; }

        public void Refresh(IEnumerable<IRohrnetzBauteil> bauteile)
        {
            var handles = (bauteile ?? Enumerable.Empty<IRohrnetzBauteil>())
                          .Where(b => !b.HauptBauteil.IstGeneriertesBauteil && !string.IsNullOrEmpty(b.HauptBauteil.ObjectId))
                          .Select(b => b.HauptBauteil.ObjectId)
                          .Distinct();

            _listBox.ItemsSource = handles.Select(handle =>
            {
                var data = GetEntityData?.Invoke(handle);
                return data == null ? $"{handle}: -" : $"{handle}: {data.Length} Bytes {BitConverter.ToString(data)}";
            }).ToArray();
        }
    }
}
