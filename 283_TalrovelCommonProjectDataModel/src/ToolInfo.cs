/*
 * Holds five strings: a tool's name, three version texts and a date. Each setter skips equal
 * values and otherwise raises PropertyChanged with its own name. ProjektDeckblatt listens to these
 * events and raises them again as a change of its ToolInfo property.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.Common.ProjectData.Model
{
    public class ToolInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private string _dataVersion;

        public string DataVersion
        {
            get { return _dataVersion; }
            set
            {
                if (_dataVersion == value)
                {
                    return;
                }
                _dataVersion = value;
                OnPropertyChanged(nameof(DataVersion));
            }
        }

        private string _ralmeriaVersion;

        public string RalmeriaVersion
        {
            get { return _ralmeriaVersion; }
            set
            {
                if (_ralmeriaVersion == value)
                {
                    return;
                }
                _ralmeriaVersion = value;
                OnPropertyChanged(nameof(RalmeriaVersion));
            }
        }

        private string _toolVersion;

        public string ToolVersion
        {
            get { return _toolVersion; }
            set
            {
                if (_toolVersion == value)
                {
                    return;
                }
                _toolVersion = value;
                OnPropertyChanged(nameof(ToolVersion));
            }
        }

        private string _toolName;

        public string ToolName
        {
            get { return _toolName; }
            set
            {
                if (_toolName == value)
                {
                    return;
                }
                _toolName = value;
                OnPropertyChanged(nameof(ToolName));
            }
        }

        /// <summary>
        /// Date is kept as text, so any format is accepted and compared character by character.
        /// </summary>
        private string _date;

        public string Date
        {
            get { return _date; }
            set
            {
                if (_date == value)
                {
                    return;
                }
                _date = value;
                OnPropertyChanged(nameof(Date));
            }
        }

        /// <summary>
        /// Virtual so derived classes can add behaviour to each notification.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// EqualityComparer&lt;T&gt;.Default compares the stored and new value, using
        /// IEquatable&lt;T&gt; where T implements it, so value types are not boxed and null needs
        /// no special case. On equal values it returns false and raises nothing; otherwise it
        /// writes through the ref parameter, raises the event under the caller's name from
        /// CallerMemberName, and returns true so the caller can react to a real change.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
